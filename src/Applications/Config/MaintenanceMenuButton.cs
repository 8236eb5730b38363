/*
 * Immutable description of one maintenance menu entry: its language, caption, image, minimum level
 * and visibility flag, plus the action it triggers. That action is either a window Type or a click
 * delegate that receives the button itself. All state is set in the constructors and exposed only
 * through read-only properties.
 */
using System;
using ZTGraphicLib.GraphicsObjects;

namespace IxmeTia.Applications.Config
{
    public class MaintenanceMenuButton
    {
        private string _language;
        private string _caption;
        private ZTStoredImage _image;
        private Type _window;
        private int _minLevel;
        private bool _visible;
        private bool _waitingWindow;
        private MaintenanceButtonClick _clickAction;

        public string Language
        {
            get { return _language; }
        }

        public string Caption
        {
            get { return _caption; }
        }

        public ZTStoredImage Image
        {
            get { return _image; }
        }

        public Type Window
        {
            get { return _window; }
        }

        public int MinLevel
        {
            get { return _minLevel; }
        }

        public bool Visible
        {
            get { return _visible; }
        }

        public bool WaitingWindow
        {
            get { return _waitingWindow; }
        }

        public MaintenanceButtonClick ClickAction
        {
            get { return _clickAction; }
        }

        /// <summary>
        /// Handler signature for ClickAction; the first argument is typed as the button rather than
        /// object, so a handler can read its properties directly.
        /// </summary>
        public delegate void MaintenanceButtonClick(MaintenanceMenuButton sender, EventArgs ea);
        
        /// <summary>
        /// Window-based button: waitingWindow defaults to false and ClickAction stays null.
        /// </summary>
        public MaintenanceMenuButton(string language, string caption, ZTStoredImage image, Type window, int minLevel, bool visible)
            : this(language, caption, image, window, minLevel, visible, false)
        {
        }
        
        /// <summary>
        /// Delegate-based button: Window is null, and _clickAction is assigned after chaining
        /// because the primary constructor has no delegate parameter.
        /// </summary>
        public MaintenanceMenuButton(string language, string caption, ZTStoredImage image, MaintenanceButtonClick clickAction, int minLevel, bool visible)
            : this(language, caption, image, null, minLevel, visible, false)
        {
            _clickAction = clickAction;
        }

        /// <summary>
        /// Every other constructor funnels through here; it never sets _clickAction, so buttons
        /// built this way have a null ClickAction.
        /// </summary>
        public MaintenanceMenuButton(string language, string caption, ZTStoredImage image, Type window, int minLevel, bool visible, bool waitingWindow)
        {
            _language = language;
            _caption = caption;
            _image = image;
            _window = window;
            _minLevel = minLevel;
            _visible = visible;
            _waitingWindow = waitingWindow;
        }
    }
}
