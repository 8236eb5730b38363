// Stand-in for the maker's text control (labels and buttons of every screen): draws its text
// with a named font and size, alignment, wrap mode and an optional stored image.
using System;
using System.Drawing;
using System.Windows.Forms;
using ZTGraphicLib.GraphicsObjects;

namespace ZTGraphicLib.Controls
{
    public class ZTControlText : ZTControl
    {
        public enum ContentAlignment
        {
            BottomCenter,
            BottomLeft,
            BottomRight,
            East,
            Left,
            MiddleCenter,
            MiddleCentered,
            MiddleLeft,
            MiddleRight,
            TopCenter,
            TopLeft,
            TopRight,
            center,
            middle_center,
            middle_left,
            middlecenter,
            middleleft,
            middleright,
            top_left,
            topleft,
        }

        public enum TextImageRelations
        {
            ImageAboveText,
            ImageBeforeText,
            ImageLeft,
            Overlay,
            TextAboveImage,
            TextBeforeImage,
            textBeforeImage,
        }

        public enum TextWrapMode
        {
            AutoEllipsis_NormalCorners,
            AutoSize,
            AutoSizedToWrapped,
            CROP_WORD,
            CenterWord,
            CharacterWrap,
            DisableWrapping,
            DoNotWrap,
            DontWrapText,
            DynamicHeight,
            EndEllipsis,
            ExceedBounds,
            LenMode,
            NO_WRAP,
            NoTruncate,
            NoWrap,
            NoWrapping,
            None,
            Normal,
            OnSpace,
            OneLine,
            Position,
            ShowInMultipleRows,
            ShowInOneRow,
            SingleLine,
            SingleStripIndicatingEllipsis,
            StandardCharacterWrap,
            Surrogate,
            TextWordWrap,
            TextWrap,
            TokenizeWord,
            Unset,
            WholeWord,
            Word,
            WordBreak,
            WordByWord,
            WordWrap,
            Workitem,
            Wrap,
            WrapAlways,
            WrapAsParagraphAligned,
            WrapWhenNeeded,
            WrapWord,
            ellipseTrimming,
            none,
            normal,
            wordWrap,
        }

        public enum DisplayStyles
        {
            BackNFore,
            DisplayStyleNormal,
            DisplayStyleSunken,
            DisplayText,
            Draw3D,
            Flat,
            FlatStyle,
            ForeColor,
            ForeImageAndText,
            FullMode,
            Image,
            ImageAndText,
            ImageAndTextLeft,
            ImageOnly,
            ImageText,
            Image_Text,
            Image_only,
            KeyPadDateStyle,
            Label,
            Light,
            NoMemory,
            None,
            Normal,
            OnlyText,
            Overlay,
            PaintImageAndText,
            PressDown,
            ShowImageAndText,
            ShowText,
            Text,
            TextAndImage,
            TextOnly,
            Text_Image,
            Text_only,
            UserDefined,
            Vector,
            Vista,
            ZTVisible,
            descriptiveEditor,
            label,
        }

        public enum FontName
        {
            A,
            ARIAL,
            ARIALBD,
            ARIAL_BOLD,
            Arca,
            Arial,
            ArialBlack,
            ArialBold,
            ArialMT,
            ArialMedium,
            ArialNarrow,
            ArialUnicode,
            Arial_Bold,
            Arial_Regular,
            Arial_bd,
            B,
            BebasNeue,
            Bold,
            BookAntiqua,
            Calibri,
            ColibriFont,
            Consolas,
            CoreLcdNormal16x32,
            Courier,
            DEFAULT,
            DIN,
            Default,
            Default_Bold,
            DisplayStandardSans,
            Dutch801BTXBold,
            F_ARIAL,
            F_BOOKANTIQUA,
            FontAwesome,
            Gotham,
            Helvetica,
            HelveticaOneRegular,
            HrbcText,
            Italic,
            Lato_Heavy,
            Lato_Light,
            ListBlockText,
            ListBlockTitle,
            MICROSFTSANSSERIF_REGULAR,
            MonospaceFont,
            Montserrat_Bold,
            Neo_Sans,
            Nina,
            NinaB,
            Normal,
            OPEN_SANS_REGULAR,
            OPEN_SANS_SEMIBOLD,
            OpenSans,
            OpenSansLight,
            Open_Sans,
            Open_Sans_SemiBold,
            PORT_LANCO,
            PTSans_Regular,
            Regular,
            Roboto,
            RobotoBold,
            RobotoCondensedBold,
            RobotoCondensedRegular,
            RobotoRegular,
            RobotoThin,
            Roboto_Medium,
            Roboto_Regular,
            SegoeUILight,
            SegoeUISemibold,
            Strinter,
            Tahoma,
            Ubuntu,
            Verdana,
            ZTZalvirio,
            ZTZalvirioBold,
        }

        private Color foreColor = Color.FromArgb(0x54, 0x54, 0x54);
        private FontDimension textDimension = FontDimension.Medium;
        private FontName textFontName = FontName.Arial;
        private ContentAlignment textAlign = ContentAlignment.MiddleCenter;
        private ContentAlignment imageAlign = ContentAlignment.MiddleLeft;
        private TextWrapMode wrapMode = TextWrapMode.NoWrap;
        private DisplayStyles displayStyle = DisplayStyles.Text;
        private TextImageRelations textImageRelation = TextImageRelations.Overlay;
        private bool multiline;
        private int textImageSeparator;

        public ZTControlText()
        {
            base.ForeColor = foreColor;
            UpdateFont();
        }

        public bool AutosizeHeightToText { get; set; }

        /// <summary>Most lines drawn (0: no limit).</summary>
        public int MaxNumberOfLines { get; set; }

        /// <summary>Lines the text takes at the control's width with the current font and wrap mode.</summary>
        public int NumberOfLines
        {
            get
            {
                if (string.IsNullOrEmpty(Text))
                {
                    return 0;
                }
                using (Graphics g = CreateGraphics())
                using (StringFormat format = MakeFormat())
                {
                    int chars, lines;
                    g.MeasureString(Text, Font, new SizeF(Math.Max(1, Width), 100000f), format, out chars, out lines);
                    return lines;
                }
            }
        }

        public bool AutosizeWidthToText { get; set; }

        public string HexForeColor
        {
            get { return ToHex(foreColor); }
            set { foreColor = FromHex(value, foreColor); base.ForeColor = foreColor; Invalidate(); }
        }

        public FontDimension TextDimension
        {
            get { return textDimension; }
            set { textDimension = value; UpdateFont(); }
        }

        public FontName TextFontName
        {
            get { return textFontName; }
            set { textFontName = value; UpdateFont(); }
        }

        public ContentAlignment TextAlign
        {
            get { return textAlign; }
            set { textAlign = value; Invalidate(); }
        }

        public ContentAlignment ImageAlign
        {
            get { return imageAlign; }
            set { imageAlign = value; Invalidate(); }
        }

        public TextWrapMode WrapMode
        {
            get { return wrapMode; }
            set { wrapMode = value; Invalidate(); }
        }

        public DisplayStyles DisplayStyle
        {
            get { return displayStyle; }
            set { displayStyle = value; Invalidate(); }
        }

        public TextImageRelations TextImageRelation
        {
            get { return textImageRelation; }
            set { textImageRelation = value; Invalidate(); }
        }

        public bool Multiline
        {
            get { return multiline; }
            set { multiline = value; Invalidate(); }
        }

        public int TextImageSeparator
        {
            get { return textImageSeparator; }
            set { textImageSeparator = value; Invalidate(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle area = ClientRectangle;
            bool showImage = HasImage && ShowsImage(displayStyle);
            bool showText = ShowsText(displayStyle);
            if (showImage)
            {
                // A stored image with no file is a plain box, square of the control's height beside text.
                Size imageSize = textImageRelation == TextImageRelations.Overlay || !showText
                    ? area.Size : new Size(Math.Min(area.Height, area.Width), Math.Min(area.Height, area.Width));
                Image drawn = GetDrawnImage(imageSize);
                if (drawn != null)
                {
                    Rectangle imageRect = Align(imageSize, area, imageAlign);
                    if (showText && (textImageRelation == TextImageRelations.TextBeforeImage || textImageRelation == TextImageRelations.textBeforeImage))
                    {
                        // The text comes first, so the image goes after it, at the right end.
                        imageRect.X = area.Right - imageSize.Width;
                    }
                    e.Graphics.DrawImage(drawn, imageRect);
                    area = TextArea(area, imageRect);
                }
            }
            if (showText && !string.IsNullOrEmpty(Text))
            {
                Color color = Enabled ? ForeColor : DisabledColor;
                using (Brush brush = new SolidBrush(color))
                using (StringFormat format = MakeFormat())
                {
                    if (MaxNumberOfLines > 0)
                    {
                        int maxHeight = (int)Math.Ceiling(Font.GetHeight(e.Graphics) * MaxNumberOfLines);
                        area = Align(new Size(area.Width, Math.Min(area.Height, maxHeight)), area, textAlign);
                    }
                    e.Graphics.DrawString(Text, Font, brush, area, format);
                }
            }
            PaintBorder(e.Graphics);
        }

        private Rectangle TextArea(Rectangle area, Rectangle imageRect)
        {
            int gap = textImageSeparator;
            switch (textImageRelation)
            {
                case TextImageRelations.ImageBeforeText:
                case TextImageRelations.ImageLeft:
                    return Rectangle.FromLTRB(imageRect.Right + gap, area.Top, area.Right, area.Bottom);
                case TextImageRelations.TextBeforeImage:
                case TextImageRelations.textBeforeImage:
                    return Rectangle.FromLTRB(area.Left, area.Top, imageRect.Left - gap, area.Bottom);
                case TextImageRelations.ImageAboveText:
                    return Rectangle.FromLTRB(area.Left, imageRect.Bottom + gap, area.Right, area.Bottom);
                case TextImageRelations.TextAboveImage:
                    return Rectangle.FromLTRB(area.Left, area.Top, area.Right, imageRect.Top - gap);
                default:
                    return area;
            }
        }

        private StringFormat MakeFormat()
        {
            StringFormat format = new StringFormat();
            string align = textAlign.ToString().ToLowerInvariant();
            format.LineAlignment = align.Contains("top") ? StringAlignment.Near
                : align.Contains("bottom") ? StringAlignment.Far : StringAlignment.Center;
            format.Alignment = align.Contains("left") ? StringAlignment.Near
                : align.Contains("right") || align == "east" ? StringAlignment.Far : StringAlignment.Center;
            if (!multiline && !Wraps(wrapMode))
            {
                format.FormatFlags |= StringFormatFlags.NoWrap;
            }
            format.Trimming = StringTrimming.EllipsisCharacter;
            return format;
        }

        private static Rectangle Align(Size size, Rectangle area, ContentAlignment alignment)
        {
            string align = alignment.ToString().ToLowerInvariant();
            int x = align.Contains("left") ? area.Left
                : align.Contains("right") || align == "east" ? area.Right - size.Width : area.Left + (area.Width - size.Width) / 2;
            int y = align.Contains("top") ? area.Top
                : align.Contains("bottom") ? area.Bottom - size.Height : area.Top + (area.Height - size.Height) / 2;
            return new Rectangle(new Point(x, y), size);
        }

        /// <summary>Single-line spellings keep the text on one row; the others wrap it.</summary>
        private static bool Wraps(TextWrapMode mode)
        {
            string name = mode.ToString().ToLowerInvariant();
            return !(name.StartsWith("no") || name == "none" || name.Contains("one") || name.Contains("single")
                || name.Contains("dont") || name.Contains("donot") || name.Contains("disable") || name.Contains("ellips")
                || name == "unset" || name == "crop_word" || name == "lenmode" || name == "normal");
        }

        private static bool ShowsText(DisplayStyles style)
        {
            string name = style.ToString().ToLowerInvariant();
            return !(name == "image" || name == "imageonly" || name == "image_only");
        }

        private static bool ShowsImage(DisplayStyles style)
        {
            string name = style.ToString().ToLowerInvariant();
            return !(name == "text" || name.Contains("textonly") || name.Contains("onlytext") || name.Contains("text_only")
                || name == "showtext" || name == "displaytext" || name == "label");
        }

        private void UpdateFont()
        {
            Font = MakeFont(textFontName, textDimension);
            Invalidate();
        }

        /// <summary>The font of a font name (family and weight from its spelling) at a dimension's size.</summary>
        internal static Font MakeFont(FontName fontName, FontDimension dimension)
        {
            string name = fontName.ToString();
            string lower = name.ToLowerInvariant();
            FontStyle style = lower.Contains("bold") || lower.EndsWith("bd") || lower == "b" ? FontStyle.Bold : FontStyle.Regular;
            if (lower.Contains("italic"))
            {
                style |= FontStyle.Italic;
            }
            return new Font(FontsManager.GetFontFamily(FamilyName(name)), FormFactor.GetLabelFontSize(dimension), style, GraphicsUnit.Pixel);
        }

        /// <summary>Font family of a font name: the name without its weight words, Arial for style-only names.</summary>
        private static string FamilyName(string name)
        {
            string family = name;
            foreach (string word in new[] { "_Regular", "Regular", "_Bold", "Bold", "_bd", "BD", "_Medium", "Medium", "Light", "Thin", "_SemiBold", "Semibold", "SemiBold", "Heavy", "MT", "Italic" })
            {
                if (family.Length > word.Length && family.EndsWith(word))
                {
                    family = family.Substring(0, family.Length - word.Length);
                }
            }
            family = family.Replace('_', ' ').Trim();
            switch (family.ToLowerInvariant())
            {
                case "":
                case "a":
                case "b":
                case "bold":
                case "regular":
                case "normal":
                case "italic":
                case "default":
                case "default bold":
                case "arial":
                case "f arial":
                    return "Arial";
                case "opensans":
                case "open sans":
                    return "Open Sans";
                case "segoeui":
                    return "Segoe UI";
                case "microsftsansserif":
                    return "Microsoft Sans Serif";
                default:
                    return family;
            }
        }
    }
}
