// Stand-in for the maker's input controls: text boxes (with the on-screen keyboard and regex
// validation), combo boxes, check box and date/time picker, as Windows Forms controls.
using System;
using System.Linq;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CommonUtilities.OS;
using ZTGraphicLib.GraphicsObjects;

namespace ZTGraphicLib.Controls
{
    public class ZTTextBox : TextBox
    {
        private ZTControlText.FontName textFontName = ZTControlText.FontName.Arial;
        private FontDimension textDimension = FontDimension.Medium;
        private Color backColor = Color.White;
        private Color disabledBackColor = Color.FromArgb(0xDD, 0xDD, 0xDD);

        /// <summary>The on-screen keyboard shown while the box has the focus (None: no keyboard).</summary>
        public SipType AutoDeployKeyboardType { get; set; } = SipType.None;

        public ZTControlText.FontName TextFontName
        {
            get { return textFontName; }
            set { textFontName = value; Font = ZTControlText.MakeFont(textFontName, textDimension); }
        }

        public FontDimension TextDimension
        {
            get { return textDimension; }
            set { textDimension = value; Font = ZTControlText.MakeFont(textFontName, textDimension); }
        }

        public string HexForeColor
        {
            get { return ZTControl.ToHex(ForeColor); }
            set { ForeColor = ZTControl.FromHex(value, ForeColor); }
        }

        public string HexBackColor
        {
            get { return ZTControl.ToHex(backColor); }
            set { backColor = ZTControl.FromHex(value, backColor); ApplyBackColor(); }
        }

        public string HexDisabledBackColor
        {
            get { return ZTControl.ToHex(disabledBackColor); }
            set { disabledBackColor = ZTControl.FromHex(value, disabledBackColor); ApplyBackColor(); }
        }

        protected virtual void ApplyBackColor()
        {
            BackColor = Enabled ? backColor : disabledBackColor;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            ApplyBackColor();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (AutoDeployKeyboardType != SipType.None)
            {
                Sip.ShowSip(AutoDeployKeyboardType);
            }
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            if (AutoDeployKeyboardType != SipType.None)
            {
                Sip.HideSip();
            }
        }
    }

    public class ZTValidationTextBox : ZTTextBox
    {
        private Color notValidatedColor = Color.Red;
        private bool valid = true;

        public string ValidationRegularExpression { get; set; } = ".*";

        /// <summary>When set, the text is checked on every change, not only by Validate.</summary>
        public bool UseRegexAsMask { get; set; }

        public string HexNotValidatedColor
        {
            get { return ZTControl.ToHex(notValidatedColor); }
            set { notValidatedColor = ZTControl.FromHex(value, notValidatedColor); ApplyBackColor(); }
        }

        /// <summary>Checks the whole text against ValidationRegularExpression and marks a bad text.</summary>
        public new bool Validate()
        {
            valid = string.IsNullOrEmpty(ValidationRegularExpression)
                || Regex.IsMatch(Text, "^(?:" + ValidationRegularExpression + ")$");
            ApplyBackColor();
            return valid;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (UseRegexAsMask || !valid)
            {
                Validate();
            }
        }

        protected override void ApplyBackColor()
        {
            base.ApplyBackColor();
            if (!valid)
            {
                BackColor = notValidatedColor;
            }
        }
    }

    public class ZTComboBox : ComboBox
    {
        private ZTControlText.FontName textFontName = ZTControlText.FontName.Arial;
        private FontDimension textDimension = FontDimension.Medium;

        public ZTComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public ZTControlText.FontName TextFontName
        {
            get { return textFontName; }
            set { textFontName = value; Font = ZTControlText.MakeFont(textFontName, textDimension); }
        }

        public FontDimension TextDimension
        {
            get { return textDimension; }
            set { textDimension = value; Font = ZTControlText.MakeFont(textFontName, textDimension); }
        }
    }

    /// <summary>A combo box bound by DisplayMember/ValueMember, raising SelectionChanged.</summary>
    public class ZTCustomComboBox : ComboBox
    {
        private int[] borderThickness = new int[4];

        public delegate void SelectionEventHandler(Control sender, EventArgs e);

        public event SelectionEventHandler SelectionChanged;

        public ZTCustomComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public bool AllowScrolling { get; set; }

        public bool Transparent { get; set; }

        public ZTStoredImage? ControlImage { get; set; }

        public new ZTStoredImage? BackgroundImage { get; set; }

        public int[] BorderThickness
        {
            get { return borderThickness; }
            set { borderThickness = value ?? new int[4]; }
        }

        public string HexBackColor
        {
            get { return ZTControl.ToHex(BackColor); }
            set { BackColor = ZTControl.FromHex(value, BackColor); }
        }

        public string HexBorderColor { get; set; }

        /// <summary>0 or less keeps the default number of rows.</summary>
        public new int MaxDropDownItems
        {
            get { return base.MaxDropDownItems; }
            set
            {
                if (value > 0)
                {
                    base.MaxDropDownItems = value;
                }
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectionChanged?.Invoke(this, e);
        }

        /// <summary>The ValueMember property of the selected item, also for items added one by one (no DataSource).</summary>
        public new object SelectedValue
        {
            get
            {
                if (DataSource != null || SelectedItem == null || string.IsNullOrEmpty(ValueMember))
                {
                    return base.SelectedValue;
                }
                System.Reflection.PropertyInfo property = SelectedItem.GetType().GetProperty(ValueMember);
                return property != null ? property.GetValue(SelectedItem, null) : SelectedItem;
            }
            set { base.SelectedValue = value; }
        }
    }

    public class ZTCheckBox : CheckBox
    {
    }

    /// <summary>A list of check boxes: Items are the choices, SelectedItems the checked ones.</summary>
    public class ZTCheckBoxList : CheckedListBox
    {
        public ZTCheckBoxList()
        {
            CheckOnClick = true;
        }

        public string HexBackColor
        {
            get { return ZTControl.ToHex(BackColor); }
            set { BackColor = ZTControl.FromHex(value, BackColor); }
        }

        public new System.Collections.Generic.List<object> Items
        {
            get { return new System.Collections.Generic.List<object>(base.Items.Cast<object>()); }
            set
            {
                base.Items.Clear();
                if (value != null)
                {
                    base.Items.AddRange(value.ToArray());
                }
            }
        }

        public System.Collections.Generic.List<object> SelectedItems
        {
            get { return new System.Collections.Generic.List<object>(CheckedItems.Cast<object>()); }
            set
            {
                for (int i = 0; i < base.Items.Count; i++)
                {
                    SetItemChecked(i, value != null && value.Contains(base.Items[i]));
                }
            }
        }
    }

    public class ZTDateTimePicker : DateTimePicker
    {
        public SipType AutoDeployKeyboardType { get; set; } = SipType.None;
    }
}
