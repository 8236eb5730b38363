using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using CommonUtilities.Localization;

using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;

using ZTConfiguration;
using ZTTransactions.Classes;

using IxmeTia.BadgeReader;

namespace IxmeTia.HostApplication
{
    /// <summary>
    /// Base of every screen. It is hosted by ZTWindowsManager, owns the header (title and three
    /// header buttons), the idle timeout, the waiting and message boxes, and the localized strings
    /// of its application.
    /// </summary>
    public class ZTBaseWindow : ZTUserControlBase
    {
        #region Events
        /// <summary>
        /// Raised when the window asks the manager to replace it with another window.
        /// </summary>
        public event ShowWindowEventHandler NewWindowRequested;

        /// <summary>
        /// Raised when the idle timeout runs out; the arguments name the home window to show.
        /// </summary>
        public event ShowWindowEventHandler TimeoutOccured;

        public event EventHandler StartWaiting;
        public event EventHandler StopWaiting;

        /// <summary>
        /// Raised once, when the window is closed.
        /// </summary>
        public event EventHandler Closing;
        #endregion

        #region Header controls
        protected ZTControl headerCtrl;
        protected ZTControlText lblWindowTitle;
        protected ZTControl btnHeaderSx;
        protected ZTControl btnHeaderDx1;
        protected ZTControl btnHeaderDx2;
        #endregion

        #region Protected members
        protected string _language = string.Empty;
        protected string _applicationName = string.Empty;

        /// <summary>
        /// Idle timeout in milliseconds; zero or less means the window never times out.
        /// </summary>
        protected int _timeout = 0;

        protected bool _needThreadsSuspended = false;
        #endregion

        #region Private members
        /// <summary>
        /// Module registry read by GetModule, built for windows created with loadModules: its
        /// modules open their windows from this window.
        /// </summary>
        private readonly Dictionary<GenericModuleID, ZTModule> modules = new Dictionary<GenericModuleID, ZTModule>();

        private readonly Timer timeoutTimer = new Timer();
        private bool closed = false;
        private bool waiting = false;
        private bool waitDisabledWindow = false;

        /// <summary>
        /// Keyboard badge entry of windows that have none of their own (Ctrl+Shift+B, hex digits,
        /// Enter).
        /// </summary>
        private bool keyboardEntry = false;
        private string keyboardBuffer = string.Empty;
        #endregion

        #region Properties
        public string Language { get { return _language; } }

        public int Timeout { get { return _timeout; } }

        public bool NeedThreadsSuspended { get { return _needThreadsSuspended; } }

        /// <summary>
        /// Name of the screen layout the window uses; a window sharing another window's layout
        /// sets that window's name.
        /// </summary>
        public string XmlName { get; set; }
        #endregion

        #region Constructors
        public ZTBaseWindow()
            : this(string.Empty, string.Empty, false)
        { }

        public ZTBaseWindow(string appName, string language)
            : this(appName, language, false)
        { }

        /// <summary>
        /// loadModules builds the module registry (ZTModulesRegistry) for this window.
        /// </summary>
        public ZTBaseWindow(string appName, string language, bool loadModules)
        {
            _applicationName = appName ?? string.Empty;
            _language = language ?? string.Empty;
            XmlName = GetType().Name;
            if (loadModules)
                modules = ZTModulesRegistry.Load(this);

            CreateHeader();

            timeoutTimer.Tick += new EventHandler(timeoutTimer_Tick);
        }

        private void CreateHeader()
        {
            this.SuspendLayout();

            headerCtrl = new ZTControl();
            headerCtrl.Name = "headerCtrl";
            headerCtrl.Location = new Point(0, 0);
            headerCtrl.Size = new Size(480, 75);
            headerCtrl.HexBackColor = "#FF-FF-FF";

            btnHeaderSx = new ZTControl();
            btnHeaderSx.Name = "btnHeaderSx";
            btnHeaderSx.Location = new Point(5, 5);
            btnHeaderSx.Size = new Size(65, 65);
            btnHeaderSx.Image = ZTStoredImage.Home;
            btnHeaderSx.Visible = false;

            btnHeaderDx1 = new ZTControl();
            btnHeaderDx1.Name = "btnHeaderDx1";
            btnHeaderDx1.Location = new Point(340, 5);
            btnHeaderDx1.Size = new Size(65, 65);
            btnHeaderDx1.Image = ZTStoredImage.None;
            btnHeaderDx1.Visible = false;

            btnHeaderDx2 = new ZTControl();
            btnHeaderDx2.Name = "btnHeaderDx2";
            btnHeaderDx2.Location = new Point(410, 5);
            btnHeaderDx2.Size = new Size(65, 65);
            btnHeaderDx2.Image = ZTStoredImage.Back;
            btnHeaderDx2.Visible = true;

            headerCtrl.Controls.Add(btnHeaderSx);
            headerCtrl.Controls.Add(btnHeaderDx1);
            headerCtrl.Controls.Add(btnHeaderDx2);

            lblWindowTitle = new ZTControlText();
            lblWindowTitle.Name = "lblWindowTitle";
            // Between the 65-pixel arrows some windows put at either end of the title row, so
            // those stay clickable when the title is in front.
            lblWindowTitle.Location = new Point(80, 77);
            lblWindowTitle.Size = new Size(320, 65);
            lblWindowTitle.HexForeColor = "#54-54-54";
            lblWindowTitle.Text = string.Empty;
            lblWindowTitle.Transparent = true;

            this.Size = new Size(480, 800);
            this.Controls.Add(headerCtrl);
            this.Controls.Add(lblWindowTitle);

            this.ResumeLayout(false);
        }
        #endregion

        #region Virtual methods
        /// <summary>
        /// Sets the localized texts; called by the manager after the window is added to the host.
        /// </summary>
        public virtual void Translate()
        { }

        /// <summary>
        /// Loads the window's data before it is shown; false keeps the window from being shown.
        /// </summary>
        public virtual bool ProcessData()
        {
            return true;
        }

        public virtual void DisableWindow()
        {
            timeoutTimer.Stop();
            this.Enabled = false;
        }

        public virtual void ResumeWindow()
        {
            this.Enabled = true;
            this.Focus();
            RefreshTimeout();
        }

        /// <summary>
        /// Stops the timeout, raises Closing once and releases the window.
        /// </summary>
        public virtual void Close()
        {
            if (closed)
                return;
            closed = true;

            timeoutTimer.Stop();
            if (waiting)
                StopWait();

            if (Closing != null)
                Closing(this, EventArgs.Empty);

            this.Hide();
            // A window still in the host's controls is left there hidden, so a caller enumerating
            // the host's controls is not disturbed.
            if (this.Parent == null)
                this.Dispose();
        }
        #endregion

        #region Timeout
        /// <summary>
        /// A window added to a shown host is already visible, so its countdown starts on load.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RefreshTimeout();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible && !closed)
                RefreshTimeout();
            else
                timeoutTimer.Stop();
        }

        /// <summary>
        /// Restarts the idle countdown from the full timeout.
        /// </summary>
        public void RefreshTimeout()
        {
            timeoutTimer.Stop();
            if (_timeout > 0 && !closed && this.Visible && this.Enabled)
            {
                timeoutTimer.Interval = _timeout;
                timeoutTimer.Start();
            }
        }

        protected void StopTimeout()
        {
            timeoutTimer.Stop();
        }

        private void timeoutTimer_Tick(object sender, EventArgs e)
        {
            timeoutTimer.Stop();
            GenerateTimeout();
        }

        /// <summary>
        /// Asks the manager to go back to the home window: the delivery screen when HM3 delivery
        /// runs, the attendance screen otherwise.
        /// </summary>
        public void GenerateTimeout()
        {
            if (closed || TimeoutOccured == null)
                return;

            Type home = AppsLoader.OkHM3Delivery ? typeof(Applications.HM3.HM3DeliveryUI) : typeof(Applications.TandA.TandAMainUI);
            TimeoutOccured(this, new ShowWindowEventArgs(home, string.Empty));
        }
        #endregion

        #region New window
        public void RequestNewWindow(Type newWindowType, string language, params object[] newWindowParams)
        {
            if (NewWindowRequested != null)
                NewWindowRequested(this, new ShowWindowEventArgs(newWindowType, language, newWindowParams ?? new object[0]));
        }
        #endregion

        #region Waiting
        /// <summary>
        /// Shows the waiting window; with disableWindow the window also takes no input until
        /// StopWait.
        /// </summary>
        public void StartWait(bool disableWindow = false)
        {
            waiting = true;
            if (disableWindow && this.Enabled)
            {
                waitDisabledWindow = true;
                DisableWindow();
            }
            if (StartWaiting != null)
                StartWaiting(this, EventArgs.Empty);
        }

        public void StopWait()
        {
            waiting = false;
            if (StopWaiting != null)
                StopWaiting(this, EventArgs.Empty);
            if (waitDisabledWindow)
            {
                waitDisabledWindow = false;
                if (!closed)
                    ResumeWindow();
            }
        }
        #endregion

        #region Message boxes
        /// <summary>
        /// The out value tells whether the box ended by timeout (the window is then going back
        /// home).
        /// </summary>
        public void ShowMsgBoxInfo(string text, out bool timeoutOccured)
        {
            ShowMsgBox(Localize.GetStringLocalized("MessageBox", "msgBoxTitleInfo", "Information"), text, MessageBoxButtons.OK, out timeoutOccured);
        }

        public void ShowMsgBoxWarning(string text, out bool timeoutOccured)
        {
            ShowMsgBox(Localize.GetStringLocalized("MessageBox", "msgBoxTitleWarning", "Warning"), text, MessageBoxButtons.OK, out timeoutOccured);
        }

        public void ShowMsgBoxError(string text, out bool timeoutOccured)
        {
            ShowMsgBox(Localize.GetStringLocalized("MessageBox", "msgBoxTitleError", "Error"), text, MessageBoxButtons.OK, out timeoutOccured);
        }

        /// <summary>
        /// Shows an error returned by a web service.
        /// </summary>
        public void ShowMsgBoxErrorWBS(string text, out bool timeoutOccured)
        {
            ShowMsgBox(Localize.GetStringLocalized("MessageBox", "msgBoxTitleErrorWBS", "Service error"), text, MessageBoxButtons.OK, out timeoutOccured);
        }

        /// <summary>
        /// Returns true when the user answers yes.
        /// </summary>
        public bool ShowMsgBoxQuestion(string caption, string text, out bool timeoutOccured)
        {
            return ShowMsgBox(caption, text, MessageBoxButtons.YesNo, out timeoutOccured) == ZTDialogResult.PositiveResponse;
        }

        private ZTDialogResult ShowMsgBox(string caption, string text, MessageBoxButtons buttons, out bool timeoutOccured)
        {
            ZTDialogResult result = ZTMessageBox.DisplayWithTimeout(this, caption, text, buttons);
            timeoutOccured = result == ZTDialogResult.TimeoutOccoured;
            return result;
        }
        #endregion

        #region Localization and modules
        /// <summary>
        /// Looks the key up in the section of this window's application, falling back to the
        /// default text.
        /// </summary>
        public string GetApplicationStringLocalized(string key, string defaultText)
        {
            return Localize.GetStringLocalized(_applicationName, key, defaultText);
        }

        /// <summary>
        /// Returns the registered module, or null when it is not registered.
        /// </summary>
        public ZTModule GetModule(GenericModuleID moduleId)
        {
            ZTModule module;
            return modules.TryGetValue(moduleId, out module) ? module : null;
        }
        #endregion

        #region Keyboard
        /// <summary>
        /// Passes a key from the main form to the window: first to the window's own KeyDown
        /// handlers (their keyboard badge entry), then, if none handled it, to the base entry.
        /// </summary>
        public void HandleKeyDown(KeyEventArgs e)
        {
            RefreshTimeout();
            this.OnKeyDown(e);
            if (e.Handled)
                return;

            if (e.Control && e.Shift && e.KeyCode == Keys.B)
            {
                keyboardEntry = !keyboardEntry;
                keyboardBuffer = string.Empty;
                e.Handled = true;
                return;
            }
            if (!keyboardEntry)
                return;

            e.Handled = true;
            if (e.KeyCode == Keys.Enter)
            {
                string badge = keyboardBuffer;
                keyboardBuffer = string.Empty;
                keyboardEntry = false;
                BadgeReaders.TriggerKeyboardRead(badge, Direction.DIRECTION_NONE, true);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                keyboardBuffer = string.Empty;
                keyboardEntry = false;
            }
            else if (e.KeyCode == Keys.Back)
            {
                if (keyboardBuffer.Length > 0)
                    keyboardBuffer = keyboardBuffer.Substring(0, keyboardBuffer.Length - 1);
            }
            else
            {
                char c = KeyToHexDigit(e.KeyCode);
                if (c != '\0')
                    keyboardBuffer += c;
            }
        }

        private static char KeyToHexDigit(Keys key)
        {
            if (key >= Keys.D0 && key <= Keys.D9)
                return (char)('0' + (key - Keys.D0));
            if (key >= Keys.NumPad0 && key <= Keys.NumPad9)
                return (char)('0' + (key - Keys.NumPad0));
            if (key >= Keys.A && key <= Keys.F)
                return (char)('A' + (key - Keys.A));
            return '\0';
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timeoutTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
