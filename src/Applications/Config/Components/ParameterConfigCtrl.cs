/*
 * Builds one settings row for a single Parameter: a label docked at the top showing its
 * description, and one input control docked at the bottom that the constructor chooses by
 * parameter type. The row's height is then set to the sum of its children's heights.
 * createdControl is the state that ties the parts together: Enabled forwards to it, and
 * SaveParamValue and CheckValidation read it through GetCurrentValue. Only the Parameter
 * constructor sets par, so SectionFieldDescription, SaveParamValue and CheckValidation need that
 * constructor to have been used, or they throw on the null field.
 */
using CommonUtilities;
using System;
using System.Drawing;
using System.Windows.Forms;
using ZTConfiguration;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTUtilities;
using ZTUtilities.Logging;

namespace IxmeTia.Applications.Config.Components
{
    internal partial class ParameterConfigCtrl : ZTUserControlBase
    {
        private Parameter par;
        private Control createdControl;

        private Font font = new Font("Open Sans", 18);

        /// <summary>
        /// The new modifier hides the base Enabled, so this setter runs only when called through a
        /// ParameterConfigCtrl reference. It also pushes the value to a ZTTextBox child; other
        /// child controls get only the base effect.
        /// </summary>
        public new bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                base.Enabled = value;
                if (createdControl != null && createdControl is ZTTextBox)
                {
                    (createdControl as ZTTextBox).Enabled = value;
                }
            }
        }

        public string SectionFieldDescription
        {
            get
            {
                // For example, SectionDesc "Network" and FieldDesc "Port" give "Network.Port".
                return par.SectionDesc + "." + par.FieldDesc;
            }
        }

        public ParameterConfigCtrl()
        {
            InitializeComponent();
        }

        public ParameterConfigCtrl(Parameter par)
        {
            InitializeComponent();

            this.par = par;

            ztLblKeyName.Text = this.par.FieldDesc;
            // The measure unit is appended only when it is not blank after trimming, e.g.
            // FieldDesc "Timeout" and Measure " s " give "Timeout (s)".
            if (this.par.Measure.Trim() != String.Empty) ztLblKeyName.Text += " (" + this.par.Measure.Trim() + ")";

            int totalHeight;

            
            switch(par.Type)
            {
                case ParameterType.BOOLEAN:
                    AddCheckBox();
                    break;
                case ParameterType.ENUM:
                    // An ENUM or MULTIPLE_CHECK_ENUM with null or empty Options gets no input
                    // control, so createdControl stays null, GetCurrentValue returns null, and the
                    // row shows only the label.
                    if (par.Options != null && par.Options.Count > 0)
                    {
                        AddComboBox();
                    }
                    break;
                case ParameterType.MULTIPLE_CHECK_ENUM:
                    if (par.Options != null && par.Options.Count > 0)
                    {
                        AddCheckBoxList();
                    }
                    break;
                // All other types, including PASSWORD, INTEGER and DOUBLE, use a text box;
                // AddZTTextBox tells these apart.
                default:
                    AddZTTextBox();
                    break;
            }            

            #region SET OVERALL HEIGHT

            // The label docks Top and the input docks Bottom, so adding their heights fits the row
            // around both. For example, a 30-pixel label plus a 24-pixel combo gives a height of
            // 54, and the width is kept.
            totalHeight = 0;
            foreach(Control ctrl in Controls)
            {
                totalHeight += ctrl.Size.Height;
            }

            this.Size = new Size(this.Width, totalHeight);

            #endregion

        }

        private void AddComboBox()
        {
            Type type = typeof(object);


            ComboBox cmb = new ComboBox();

            SedValuesCommon(cmb);

            foreach (object came in par.Options)
            {
                cmb.Items.Add(came);

                // After the loop, type is the runtime type of the last option, and the stored
                // value is converted to that type so it can be selected.
                type = came.GetType();
            }

            if (type.IsSubclassOf(typeof(Enum)))
            {
                // Enum options are matched by parsing the stored value's string form into that
                // enum. Other values go through Convert.ChangeType, e.g. "3" becomes int 3 when
                // the options are ints, so SelectedItem finds the equal item.
                cmb.SelectedItem = EnumHelper.GetEnumFromString(type, par.Value.ToString());
            }
            else
            {
                cmb.SelectedItem = Convert.ChangeType(par.Value, type);
            }

            // This replaces the 18-point font set by SedValuesCommon with the medium label size
            // from FormFactor, using the family of the font field.
            cmb.Font = new Font(font.Name, FormFactor.GetLabelFontSize(ZTGraphicLib.GraphicsObjects.FontDimension.MEDIUM), FontStyle.Regular);


            createdControl = cmb;
            Controls.Add(cmb);
        }

        private void AddZTTextBox()
        {
            ZTTextBox ctrl = new ZTTextBox();

            SedValuesCommon(ctrl);

            // PASSWORD values are masked with '*'.
            if (par.Type == ParameterType.PASSWORD) ctrl.PasswordChar = '*';
            ctrl.Text = par.Value.ToString();


            ctrl.TextFontName = ZTControlText.FontName.OpenSans;
            ctrl.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.MEDIUM;
            // INTEGER and DOUBLE bring up the numeric keypad; every other text type brings up the
            // alphabetic keyboard.
            if(par.Type == ParameterType.INTEGER || par.Type == ParameterType.DOUBLE)
            {
                ctrl.AutoDeployKeyboardType = CommonUtilities.OS.SipType.NUMERICKEYPAD;
            }
            else
            {
                ctrl.AutoDeployKeyboardType = CommonUtilities.OS.SipType.ALPHA_KEYBOARD;
            }
            ctrl.Tag = par;

            ctrl.HexDisabledBackColor = "#C0-C0-C0";


            createdControl = ctrl;
            Controls.Add(ctrl);
        }


        private void AddCheckBox()
        {
            CheckBox ckb = new CheckBox();

            SedValuesCommon(ckb);

            ckb.Checked = Convert.ToBoolean(par.Value);
            

            createdControl = ckb;
            Controls.Add(ckb);
        }

        private void AddCheckBoxList()
        {
            Type type = typeof(object);

            ZTCheckBoxList ckbL = new ZTCheckBoxList();

            SedValuesCommon(ckbL);

            ckbL.HexBackColor = this.HexBackColor;
            ckbL.Font = this.Font;
            ckbL.ForeColor = ColorsFunctions.GetColorFromRGB("#54-54-54");


            // The element type comes from the first option. The constructor only calls this method
            // when Options is non-empty.
            if (par.Options.Count > 0)
            {
                type = par.Options[0].GetType();
            }

            
            ckbL.Items = par.Options;

            // Selected entries are read from Configuration by section and key, not from par.Value.
            // Enum options use the typed overload so the items compare equal to the enum members
            // in Items.
            if (type.IsSubclassOf(typeof(Enum)))
            {
                ckbL.SelectedItems = Configuration.GetValueAsList(par.Section, par.Key, type);
            }
            else
            {
                ckbL.SelectedItems = Configuration.GetValueAsList(par.Section, par.Key);
            }

            createdControl = ckbL;
            Controls.Add(ckbL);
        }



        /// <summary>
        /// Every input control is docked at the bottom and given an 18-point font that keeps its
        /// own family and style.
        /// </summary>
        private void SedValuesCommon(Control ctrl)
        {
            ctrl.Dock = DockStyle.Bottom;

            ctrl.Font = new Font(ctrl.Font.Name, 18f, ctrl.Font.Style);
        }

        /// <summary>
        /// Stores the control's current value under the parameter's section and key, marked as
        /// edited from TERMINAL. Any exception is logged and reported as false.
        /// </summary>
        public bool SaveParamValue()
        {
            try
            {
                
                return Configuration.SetParameterValue(par.Section, par.Key, GetCurrentValue(), Configuration.EditSources.TERMINAL);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntryUnexpectedException(ex);
                return false;
            }
        }

        public bool CheckValidation()
        {
            bool validate = par.Validate(GetCurrentValue());
            // A failed check turns the row red. A passing check assigns BackColor to itself, so
            // the background is left unchanged.
            this.BackColor = validate ? BackColor : Color.Red;
            return validate;

        }


        /// <summary>
        /// The value's shape depends on the control: a CheckBox gives "True" or "False" as a
        /// string, a ZTTextBox gives its raw text, a ComboBox gives the selected option object, and
        /// a ZTCheckBoxList gives its SelectedItems. It returns null when no control was created.
        /// </summary>
        private object GetCurrentValue()
        {
            if (createdControl is CheckBox)
            {
                return (createdControl as CheckBox).Checked.ToString();
            }
            else if (createdControl is ZTTextBox)
            {
                return (createdControl as ZTTextBox).Text;
            }
            else if (createdControl is ComboBox)
            {
                return (createdControl as ComboBox).SelectedItem;
            }
            else if (createdControl is ZTCheckBoxList)
            {
                return (createdControl as ZTCheckBoxList).SelectedItems;
            }
            return null;
        }
    }
}
