/*
 * Shows one day's shifts as an item of a scrollable list: a date label at the top and up to two
 * activity lines below it. The designer code builds the three labels, and the constructor then
 * sets the date colour from configuration. The list raises OnLoadData to fill the labels from a
 * ShiftDay and OnClearData to blank them.
 */
using System.Collections.Generic;

using System.ComponentModel;

using System.Drawing;

using System.Windows.Forms;


using CommonUtilities.Localization;

using ZTConfiguration;

using ZTGraphicLib.GraphicsObjects;

using ZTGraphicLib.Controls;



using IxmeTia.Interfaces.HUT.Classes;



namespace IxmeTia.Applications.HUT

{
    /// <summary>

    /// ZTScrollableItem Derived Class to be used in ZTScrollableList, shows the shifts of a day 

    /// </summary>

    public class HUTShifts2ShiftsItem : ZTScrollableListItem

    {



        private System.ComponentModel.IContainer components;

        private ZTControlText shiftActivity1;

        /// <summary>
        /// The date label spans 50 px from the top and allows several lines; the activity labels
        /// sit below it at y 59 and y 90.
        /// </summary>
        private ZTControlText shiftDate;

        private ZTControlText shiftActivity2;







        /// <summary>

        /// Disposes object components

        /// </summary>

        protected override void Dispose(bool disposing)

        {

            // Held components are released only on an explicit dispose; base.Dispose runs in
            // either case.
            if (disposing && components != null)

            {

                components.Dispose();

            }



            base.Dispose(disposing);

        }







        /// <summary>

        /// Required method for Designer support - do not modify 

        /// the contents of this method with the code editor.

        /// </summary>

        private void InitializeComponent()

        {

            this.shiftActivity1 = new ZTControlText();

            this.shiftDate = new ZTControlText();

            this.shiftActivity2 = new ZTControlText();

            this.SuspendLayout();

            // 

            // shiftActivity1

            // 

            this.shiftActivity1.AutosizeHeightToText = false;

            this.shiftActivity1.AutoSizeToImage = false;

            this.shiftActivity1.AutosizeWidthToText = false;

            this.shiftActivity1.AutoValidate = AutoValidate.EnablePreventFocusChange;

            this.shiftActivity1.BorderThickness = new int[] {

        0,

        0,

        0,

        0};

            this.shiftActivity1.DisplayStyle = ZTControlText.DisplayStyles.Flat;

            this.shiftActivity1.HexBackColor = "#C0-C0-C0";

            this.shiftActivity1.HexBorderColor = "#A0-A0-A0";

            this.shiftActivity1.HexDisabledColor = "#A9-A9-A9";

            this.shiftActivity1.HexForeColor = "#54-54-54";

            this.shiftActivity1.Image = ZTStoredImage.None;

            this.shiftActivity1.ImageAlign = ZTControlText.ContentAlignment.East;

            this.shiftActivity1.ImageFromPathFile = "";

            this.shiftActivity1.ImageNullColor = System.Drawing.Color.White;

            this.shiftActivity1.Location = new System.Drawing.Point(3, 59);

            this.shiftActivity1.Multiline = false;

            this.shiftActivity1.Name = "shiftActivity1";

            this.shiftActivity1.Size = new System.Drawing.Size(393, 25);

            this.shiftActivity1.TabIndex = 8;

            this.shiftActivity1.Text = "ztLabel1";

            this.shiftActivity1.TextAlign = ZTControlText.ContentAlignment.Left;

            this.shiftActivity1.TextDimension = FontDimension.HeightI1_75;

            this.shiftActivity1.TextFontName = ZTControlText.FontName.Calibri;

            this.shiftActivity1.TextImageRelation = ZTControlText.TextImageRelations.ImageAboveText;

            this.shiftActivity1.TextImageSeparator = 0;

            this.shiftActivity1.Transparent = true;

            this.shiftActivity1.WrapMode = ZTControlText.TextWrapMode.NoWrap;

            // 

            // shiftDate

            // 

            this.shiftDate.AutosizeHeightToText = false;

            this.shiftDate.AutoSizeToImage = false;

            this.shiftDate.AutosizeWidthToText = false;

            this.shiftDate.BorderThickness = new int[] {

        0,

        0,

        0,

        0};

            this.shiftDate.DisplayStyle = ZTControlText.DisplayStyles.Flat;

            this.shiftDate.HexBackColor = "#C0-C0-C0";

            this.shiftDate.HexBorderColor = "#A0-A0-A0";

            this.shiftDate.HexDisabledColor = "#A9-A9-A9";

            this.shiftDate.HexForeColor = "#00-00-00";

            this.shiftDate.Image = ZTStoredImage.None;

            this.shiftDate.ImageAlign = ZTControlText.ContentAlignment.East;

            this.shiftDate.ImageFromPathFile = "";

            this.shiftDate.ImageNullColor = System.Drawing.Color.White;

            this.shiftDate.Location = new System.Drawing.Point(3, 3);

            this.shiftDate.Multiline = true;

            this.shiftDate.Name = "shiftDate";

            this.shiftDate.Size = new System.Drawing.Size(393, 50);

            this.shiftDate.TabIndex = 7;

            this.shiftDate.Text = "ztLabel1";

            this.shiftDate.TextAlign = ZTControlText.ContentAlignment.Left;

            this.shiftDate.TextDimension = FontDimension.HeightI2_167;

            this.shiftDate.TextFontName = ZTControlText.FontName.Calibri;

            this.shiftDate.TextImageRelation = ZTControlText.TextImageRelations.ImageAboveText;

            this.shiftDate.TextImageSeparator = 0;

            this.shiftDate.Transparent = true;

            this.shiftDate.WrapMode = ZTControlText.TextWrapMode.NoWrap;

            // 

            // shiftActivity2

            // 

            this.shiftActivity2.AutosizeHeightToText = false;

            this.shiftActivity2.AutoSizeToImage = false;

            this.shiftActivity2.AutosizeWidthToText = false;

            this.shiftActivity2.AutoValidate = AutoValidate.EnablePreventFocusChange;

            this.shiftActivity2.BorderThickness = new int[] {

        0,

        0,

        0,

        0};

            this.shiftActivity2.DisplayStyle = ZTControlText.DisplayStyles.Flat;

            this.shiftActivity2.HexBackColor = "#C0-C0-C0";

            this.shiftActivity2.HexBorderColor = "#A0-A0-A0";

            this.shiftActivity2.HexDisabledColor = "#A9-A9-A9";

            this.shiftActivity2.HexForeColor = "#54-54-54";

            this.shiftActivity2.Image = ZTStoredImage.None;

            this.shiftActivity2.ImageAlign = ZTControlText.ContentAlignment.East;

            this.shiftActivity2.ImageFromPathFile = "";

            this.shiftActivity2.ImageNullColor = System.Drawing.Color.White;

            this.shiftActivity2.Location = new System.Drawing.Point(3, 90);

            this.shiftActivity2.Multiline = false;

            this.shiftActivity2.Name = "shiftActivity2";

            this.shiftActivity2.Size = new System.Drawing.Size(393, 25);

            this.shiftActivity2.TabIndex = 9;

            this.shiftActivity2.Text = "ztLabel1";

            this.shiftActivity2.TextAlign = ZTControlText.ContentAlignment.Left;

            this.shiftActivity2.TextDimension = FontDimension.HeightI1_75;

            this.shiftActivity2.TextFontName = ZTControlText.FontName.Calibri;

            this.shiftActivity2.TextImageRelation = ZTControlText.TextImageRelations.ImageAboveText;

            this.shiftActivity2.TextImageSeparator = 0;

            this.shiftActivity2.Transparent = true;

            this.shiftActivity2.WrapMode = ZTControlText.TextWrapMode.NoWrap;

            // 

            // HUTShifts2ShiftsItem

            // 

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;

            this.Controls.Add(this.shiftActivity2);

            this.Controls.Add(this.shiftActivity1);

            this.Controls.Add(this.shiftDate);

            this.Name = "HUTShifts2ShiftsItem";

            this.Size = new System.Drawing.Size(409, 122);

            this.OnLoadData += new ZTGraphicLib.Controls.ZTScrollableListItem.LoadDataEventHandler(this.HUTMyShiftItem_OnLoadData);

            this.OnClearData += new System.EventHandler(this.HUTMyShiftItem_OnClearData);

            this.ResumeLayout(false);



        }



        public HUTShifts2ShiftsItem()

        {

            InitializeComponent();

            // This runs after InitializeComponent, so the configured colour replaces the
            // designer's black.
            this.shiftDate.HexForeColor = Configuration.GetValue(SectionDef.Interfaces, ParamDef.HUT_MyShiftTheme_ShiftDate_HexColor);

        }



        /// <summary>
        /// Clears only the texts; the activity colours set by a previous load stay as they were.
        /// </summary>
        private void HUTMyShiftItem_OnClearData(object sender, System.EventArgs e)

        {

            this.shiftDate.Text = string.Empty;

            this.shiftActivity1.Text = string.Empty;

            this.shiftActivity2.Text = string.Empty;

        }



        private void HUTMyShiftItem_OnLoadData(ZTScrollableListItem sender, DataObjectEventArgs e)

        {

            // Any data object other than a ShiftDay leaves the labels as they are.
            if (e.DataObject is ShiftDay)

            {

                ShiftDay shift = e.DataObject as ShiftDay;

                this.shiftDate.Text = Localize.GetLocalizedDateTime(System.Convert.ToDateTime(shift.Date), DateTimeFormat.LongDateString);



                List<ShiftEmployee> employeeShifts = shift.Employees;

                // Only the first employee's activities are shown; any other employees are ignored.
                if (employeeShifts.Count > 0)

                {

                    List<ShiftActivity> shiftActivities = employeeShifts[0].Activities;

                    if (shiftActivities.Count > 0)

                    {

                        this.shiftActivity1.HexForeColor = CommonUtilities.ColorsFunctions.GetRGBFromColor(shiftActivities[0].Color);

                        // A "00:00" to "00:00" range shows just the description; otherwise
                        // TimeStart "08:00", TimeEnd "14:00" and Description "X" give "08:00 -
                        // 14:00   X".
                        if (shiftActivities[0].TimeStart == "00:00" && shiftActivities[0].TimeEnd == "00:00")

                        {

                            this.shiftActivity1.Text = shiftActivities[0].Description;

                        }

                        else

                        {

                            this.shiftActivity1.Text = shiftActivities[0].TimeStart + " - " + shiftActivities[0].TimeEnd + "   " + shiftActivities[0].Description;

                        }



                        // The second line is filled only when there are at least two activities;
                        // any after the second are not shown.
                        if (shiftActivities.Count > 1)

                        {

                            this.shiftActivity2.HexForeColor = CommonUtilities.ColorsFunctions.GetRGBFromColor(shiftActivities[1].Color);

                            if (shiftActivities[1].TimeStart == "00:00" && shiftActivities[1].TimeEnd == "00:00")

                            {

                                this.shiftActivity2.Text = shiftActivities[1].Description;

                            }

                            else

                            {

                                this.shiftActivity2.Text = shiftActivities[1].TimeStart + " - " + shiftActivities[1].TimeEnd + "   " + shiftActivities[1].Description;

                            }

                        }

                    }

                }

            }

        }

    }

}
