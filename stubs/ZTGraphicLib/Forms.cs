// Stand-in for the maker's base form and base user control: hex colours, borders and a stored
// background image drawn as the image file or a blank placeholder of the control's size.
using System;
using System.Drawing;
using System.Windows.Forms;
using ZTGraphicLib.GraphicsObjects;

namespace ZTGraphicLib.Controls
{
    public class ZTUserControlBase : UserControl
    {
        private ZTStoredImage backgroundImage;
        private Color borderColor = Color.FromArgb(0xA0, 0xA0, 0xA0);
        private int[] borderThickness = new int[4];
        private bool transparent;

        public ZTUserControlBase()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public bool AllowScrolling { get; set; }

        /// <summary>The stored background image; null is the same as None.</summary>
        public new ZTStoredImage? BackgroundImage
        {
            get { return backgroundImage; }
            set
            {
                backgroundImage = value ?? ZTStoredImage.None;
                base.BackgroundImage = StoredImages.GetImage(backgroundImage, Size);
            }
        }

        public string HexBackColor
        {
            get { return ZTControl.ToHex(BackColor); }
            set { BackColor = ZTControl.FromHex(value, BackColor); }
        }

        public string HexBorderColor
        {
            get { return ZTControl.ToHex(borderColor); }
            set { borderColor = ZTControl.FromHex(value, borderColor); Invalidate(); }
        }

        public int[] BorderThickness
        {
            get { return borderThickness; }
            set { borderThickness = value ?? new int[4]; Invalidate(); }
        }

        public bool Transparent
        {
            get { return transparent; }
            set
            {
                transparent = value;
                if (value)
                {
                    BackColor = Color.Transparent;
                }
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (backgroundImage != ZTStoredImage.None && Width > 0 && Height > 0)
            {
                base.BackgroundImage = StoredImages.GetImage(backgroundImage, Size);
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (transparent)
            {
                ZTControl.PaintControlsUnder(this, e.Graphics);
            }
        }

        /// <summary>Draws the content over the background, before the border; derived controls add to it.</summary>
        protected virtual void FillBackgroundSecondaryBuffer(Graphics graphics)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            FillBackgroundSecondaryBuffer(e.Graphics);
            int[] t = borderThickness;
            if (t.Length >= 4)
            {
                using (Brush brush = new SolidBrush(borderColor))
                {
                    e.Graphics.FillRectangle(brush, 0, 0, t[0], Height);
                    e.Graphics.FillRectangle(brush, 0, 0, Width, t[1]);
                    e.Graphics.FillRectangle(brush, Width - t[2], 0, t[2], Height);
                    e.Graphics.FillRectangle(brush, 0, Height - t[3], Width, t[3]);
                }
            }
        }
    }

    public class ZTFormBase : Form
    {
        private ZTStoredImage backgroundImage;

        /// <summary>Forms open at the screen's origin, as on the terminal; dialogs place themselves.</summary>
        public ZTFormBase()
        {
            StartPosition = FormStartPosition.Manual;
        }

        public int[] BorderThickness { get; set; } = new int[4];

        public void SetTopMost(bool topMost)
        {
            TopMost = topMost;
        }

        /// <summary>The stored background image; null is the same as None.</summary>
        public new ZTStoredImage? BackgroundImage
        {
            get { return backgroundImage; }
            set
            {
                backgroundImage = value ?? ZTStoredImage.None;
                base.BackgroundImage = StoredImages.GetImage(backgroundImage, ClientSize);
            }
        }

        public string HexBackColor
        {
            get { return ZTControl.ToHex(BackColor); }
            set { BackColor = ZTControl.FromHex(value, BackColor); }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (backgroundImage != ZTStoredImage.None && ClientSize.Width > 0 && ClientSize.Height > 0)
            {
                base.BackgroundImage = StoredImages.GetImage(backgroundImage, ClientSize);
            }
        }
    }
}
