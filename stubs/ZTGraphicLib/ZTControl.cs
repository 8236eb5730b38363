// Stand-in for the maker's base graphic control: a Windows Forms control with hex colours,
// borders, a transparent mode and a stored image drawn over its background.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ZTGraphicLib.GraphicsObjects;

namespace ZTGraphicLib.Controls
{
    public class ZTControl : Control
    {
        private Color backColor = Color.FromArgb(0xC0, 0xC0, 0xC0);
        private Color borderColor = Color.FromArgb(0xA0, 0xA0, 0xA0);
        private Color disabledColor = Color.FromArgb(0xA9, 0xA9, 0xA9);
        private bool transparent;
        private int[] borderThickness = new int[4];
        private ZTStoredImage image;
        private string imageFromPathFile = string.Empty;

        public ZTControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            base.BackColor = backColor;
        }

        public bool AllowScrolling { get; set; }

        /// <summary>Kept for the designer files; a plain control does not scale its children.</summary>
        public AutoScaleMode AutoScaleMode { get; set; }

        public BorderStyle BorderStyle { get; set; }

        public bool AutoSizeToImage { get; set; }

        public AutoValidate AutoValidate { get; set; }

        /// <summary>Redraws the whole control.</summary>
        public void InvalidateControlArea()
        {
            Invalidate();
            Update();
        }

        public Color ImageNullColor { get; set; } = Color.White;

        /// <summary>Left, top, right, bottom border widths in pixels.</summary>
        public int[] BorderThickness
        {
            get { return borderThickness; }
            set { borderThickness = value ?? new int[4]; Invalidate(); }
        }

        public string HexBackColor
        {
            get { return ToHex(backColor); }
            set { backColor = FromHex(value, backColor); ApplyBackColor(); }
        }

        public string HexBorderColor
        {
            get { return ToHex(borderColor); }
            set { borderColor = FromHex(value, borderColor); Invalidate(); }
        }

        public string HexDisabledColor
        {
            get { return ToHex(disabledColor); }
            set { disabledColor = FromHex(value, disabledColor); Invalidate(); }
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        public Color DisabledColor
        {
            get { return disabledColor; }
            set { disabledColor = value; Invalidate(); }
        }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                if (value != Color.Transparent)
                {
                    backColor = value;
                }
                ApplyBackColor();
            }
        }

        public bool Transparent
        {
            get { return transparent; }
            set { transparent = value; ApplyBackColor(); }
        }

        /// <summary>The stored image; null is the same as None.</summary>
        public new ZTStoredImage? Image
        {
            get { return image; }
            set { image = value ?? ZTStoredImage.None; OnImageChanged(); }
        }

        /// <summary>An image file shown instead of the stored image when it is set.</summary>
        public string ImageFromPathFile
        {
            get { return imageFromPathFile; }
            set { imageFromPathFile = value ?? string.Empty; OnImageChanged(); }
        }

        /// <summary>The bitmap drawn for the image, at the given size (a plain box when its file is missing).</summary>
        protected Image GetDrawnImage(Size size)
        {
            return StoredImages.GetImage(imageFromPathFile.Length > 0 ? imageFromPathFile : FormFactor.GetImageFilePath(image), size, true);
        }

        protected bool HasImage
        {
            get { return image != ZTStoredImage.None || imageFromPathFile.Length > 0; }
        }

        protected virtual void OnImageChanged()
        {
            Invalidate();
        }

        /// <summary>Every tap is a click: a quick second tap is a Click too, then a DoubleClick.</summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            OnClick(e);
            base.OnDoubleClick(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (transparent)
            {
                PaintControlsUnder(this, e.Graphics);
            }
        }

        /// <summary>A transparent control shows what lies under it: over its parent's background, the
        /// visible controls behind it (labels, buttons, images; not panels stacked as pages) are drawn.</summary>
        internal static void PaintControlsUnder(Control control, Graphics g)
        {
            if (control.Parent == null)
            {
                return;
            }
            for (int i = control.Parent.Controls.Count - 1; i > control.Parent.Controls.GetChildIndex(control); i--)
            {
                Control under = control.Parent.Controls[i];
                Rectangle overlap = Rectangle.Intersect(under.Bounds, control.Bounds);
                if (under is ZTControl && under.Visible && overlap.Width > 0 && overlap.Height > 0)
                {
                    using (Bitmap image = new Bitmap(under.Width, under.Height))
                    {
                        under.DrawToBitmap(image, new Rectangle(Point.Empty, under.Size));
                        g.DrawImage(image, under.Left - control.Left, under.Top - control.Top);
                    }
                }
            }
        }

        /// <summary>A transparent sibling over this control shows it, so it is drawn again too.</summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            base.OnInvalidated(e);
            for (int i = Parent == null ? -1 : Parent.Controls.GetChildIndex(this) - 1; i >= 0; i--)
            {
                Control over = Parent.Controls[i];
                if (over.BackColor == Color.Transparent && over.Visible && over.Bounds.IntersectsWith(Bounds))
                {
                    over.Invalidate(true);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (HasImage)
            {
                Image drawn = GetDrawnImage(ClientSize);
                if (drawn != null)
                {
                    e.Graphics.DrawImage(drawn, 0, 0);
                }
            }
            PaintBorder(e.Graphics);
        }

        protected void PaintBorder(Graphics g)
        {
            int[] t = borderThickness;
            if (t.Length < 4)
            {
                return;
            }
            using (Brush brush = new SolidBrush(borderColor))
            {
                g.FillRectangle(brush, 0, 0, t[0], Height);
                g.FillRectangle(brush, 0, 0, Width, t[1]);
                g.FillRectangle(brush, Width - t[2], 0, t[2], Height);
                g.FillRectangle(brush, 0, Height - t[3], Width, t[3]);
            }
        }

        private void ApplyBackColor()
        {
            base.BackColor = transparent ? Color.Transparent : backColor;
            Invalidate();
        }

        /// <summary>Parses "#RR-GG-BB", "#AA-RR-GG-BB" or "#RRGGBB"; keeps the old colour when empty or bad.</summary>
        public static Color FromHex(string hex, Color fallback)
        {
            if (string.IsNullOrEmpty(hex))
            {
                return fallback;
            }
            string digits = hex.Replace("#", string.Empty).Replace("-", string.Empty).Trim();
            int value;
            if (!int.TryParse(digits, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
            {
                return fallback;
            }
            return digits.Length == 8 ? Color.FromArgb(value) : Color.FromArgb(255, Color.FromArgb(value));
        }

        public static string ToHex(Color color)
        {
            return string.Format("#{0:X2}-{1:X2}-{2:X2}", color.R, color.G, color.B);
        }
    }
}
