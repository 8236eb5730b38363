/*
 * Shows one day's shifts for a workgroup: every activity of every employee becomes a row, the rows
 * are sorted and loaded into a grouped scrollable list, and the day's date appears above them. The
 * full constructor stores the day and the whole shift set, and OnLoad reads that day. The second
 * header button reopens the shifts window and passes the stored set back, while the left header
 * button returns to the main menu.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CommonUtilities.Localization;
using IxmeTia.Interfaces.HUT.Classes;
using ZTConfiguration;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTTransactions.Classes;

#endregion

namespace IxmeTia.Applications.HUT
{
    public class HUTWorkgroupShiftDetailsUI : IxmeTia.HostApplication.HRAppWindow
    {
        /// <summary>
        /// Kept only so it can be handed back to HUTWorkgroupShiftsUI when btnHeaderDx2 is clicked.
        /// </summary>
        private ShiftsWBS shifts;
        private ShiftDay shiftDay;
        private IContainer components = null;
        private ZTControlText lblDate;
        private ZTScrollableList workgroupShiftDetailsScrollableList;

        public HUTWorkgroupShiftDetailsUI()
        {
            InitializeComponent();
        }

        public HUTWorkgroupShiftDetailsUI(string language, HRUser user, HostApplication.HRAppData appData, ShiftDay shiftDay, ShiftsWBS shifts)
            :base(language, user, appData)
        {
            InitializeComponent();

            // Back button
            btnHeaderSx.Visible = true;
            btnHeaderSx.Image = ZTStoredImage.Back;
            // Wired only in this constructor, unlike btnHeaderDx2, which InitializeComponent wires
            // for both constructors.
            btnHeaderSx.Click += btnHeaderSx_Click;

            // Runs after InitializeComponent, so the configured colour replaces the designer's
            // fixed date colour.
            lblDate.HexForeColor = Configuration.GetValue(SectionDef.Colors, ParamDef.DefaultColor);

            this.shifts = shifts;
            this.shiftDay = shiftDay;
        }

        public override void Translate()
        {
            base.Translate();

            // Window Title
            lblWindowTitle.Text = GetApplicationStringLocalized("workgroupShiftsDetail", "Workgroup shifts detail");
        }

        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            RequestNewHRAppWindow(typeof(HUTWorkgroupShiftsUI), _language, new object[] { shifts });
        }

        private void btnHeaderSx_Click(object sender, EventArgs e)
        {
            RequestNewMainMenuWindow();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            lblDate.Text = Localize.GetLocalizedDateTime(Convert.ToDateTime(shiftDay.Date), DateTimeFormat.ShortDateMonthName);

            // With no employees, LoadData is never called and the list stays empty.
            if (shiftDay.Employees.Count > 0)
            {
                string time = string.Empty;
                var shiftEmployeeActivities = new List<ShiftActivityEmployee>();
                foreach (ShiftEmployee shiftEmployee in shiftDay.Employees)
                {
                    foreach (ShiftActivity shiftActivity in shiftEmployee.Activities)
                    {
                        // A time range is shown unless both ends are "00:00"; then the time is
                        // empty, so untimed activities still get a row but no hours.
                        time = shiftActivity.TimeStart != "00:00" || shiftActivity.TimeEnd != "00:00" ? (shiftActivity.TimeStart + " - " + shiftActivity.TimeEnd).Trim() : string.Empty;
                        // Each row holds the turn id, activity description, time text and employee
                        // name; for example, "08:00" to "14:00" gives "08:00 - 14:00".
                        shiftEmployeeActivities.Add(new ShiftActivityEmployee(shiftActivity.IdTurn, shiftActivity.Description, time, shiftEmployee.name));
                    }
                }

                // Rows are grouped on this key, and sorting on the same key at load keeps rows
                // with equal keys next to each other.
                workgroupShiftDetailsScrollableList.GroupByField = "CodeTimeDescriptionShift";
                workgroupShiftDetailsScrollableList.DefaultGroupFieldFormat = "{1}  {2}";
                workgroupShiftDetailsScrollableList.DefaultGroupFontDimension = FontDimension.FontDimension5;
                workgroupShiftDetailsScrollableList.DefaultGroupContentAlignment = ZTControlText.ContentAlignment.MiddleLeft;
                workgroupShiftDetailsScrollableList.LoadData(typeof(HUTWorkgroupShiftDetailsItem), shiftEmployeeActivities.OrderBy(ord => ord.CodeTimeDescriptionShift).ToArray());
            }
        }

        #region COMPONENTS DESIGN

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call and only when it has been
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        private void InitializeComponent()
        {
            this.lblDate = new ZTGraphicLib.Controls.ZTControlText();
            this.workgroupShiftDetailsScrollableList = new ZTGraphicLib.Controls.ZTScrollableList();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHeaderDx2
            // 
            this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
            // 
            // lblWindowTitle
            // 
            this.lblWindowTitle.HexForeColor = "#54-54-54";
            this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblWindowTitle.Visible = true;
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F);
            // 
            // lblDate
            // 
            this.lblDate.AllowScrolling = false;
            this.lblDate.AutosizeHeightToText = false;
            this.lblDate.AutoSizeToImage = false;
            this.lblDate.AutosizeWidthToText = false;
            this.lblDate.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblDate.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblDate.HexBackColor = "#C0-C0-C0";
            this.lblDate.HexBorderColor = "#A0-A0-A0";
            this.lblDate.HexDisabledColor = "#A9-A9-A9";
            this.lblDate.HexForeColor = "#54-54-54";
            this.lblDate.Image = global::ZTGraphicLib.GraphicsObjects.ZTStoredImage.NullImage;
            this.lblDate.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDate.ImageFromPathFile = "";
            this.lblDate.ImageNullColor = System.Drawing.Color.White;
            this.lblDate.Location = new System.Drawing.Point(113, 151);
            this.lblDate.Multiline = false;
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(250, 65);
            this.lblDate.TabIndex = 4;
            this.lblDate.Text = "ztControlText1";
            this.lblDate.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDate.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FontDimension6;
            this.lblDate.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.PTSans_Regular;
            this.lblDate.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblDate.TextImageSeparator = 0;
            this.lblDate.Transparent = true;
            this.lblDate.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // workgroupShiftDetailsScrollableList
            // 
            this.workgroupShiftDetailsScrollableList.AllowScrolling = false;
            this.workgroupShiftDetailsScrollableList.BackgroundImage = global::ZTGraphicLib.GraphicsObjects.ZTStoredImage.NullImage;
            this.workgroupShiftDetailsScrollableList.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.workgroupShiftDetailsScrollableList.ColumnLabels = null;
            this.workgroupShiftDetailsScrollableList.DefaultGroupDateFormat = CommonUtilities.Localization.DateTimeFormat.Full24HourTime;
            this.workgroupShiftDetailsScrollableList.GroupByField = "";
            this.workgroupShiftDetailsScrollableList.DefaultGroupFieldFormat = null;
            this.workgroupShiftDetailsScrollableList.DefaultGroupContentAlignment = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.workgroupShiftDetailsScrollableList.DefaultGroupFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FontDimension6;
            this.workgroupShiftDetailsScrollableList.DefaultGroupFontName = ZTGraphicLib.Controls.ZTControlText.FontName.PTSans_Regular;
            this.workgroupShiftDetailsScrollableList.HeaderFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FontDimension0;
            this.workgroupShiftDetailsScrollableList.HeaderFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Regular;
            this.workgroupShiftDetailsScrollableList.HeaderHexForeColor = null;
            this.workgroupShiftDetailsScrollableList.HexBackColor = "#C0-C0-C0";
            this.workgroupShiftDetailsScrollableList.HexBorderColor = "#A0-A0-A0";
            this.workgroupShiftDetailsScrollableList.Location = new System.Drawing.Point(3, 279);
            this.workgroupShiftDetailsScrollableList.Name = "workgroupShiftDetailsScrollableList";
            this.workgroupShiftDetailsScrollableList.ScrollMode = ZTGraphicLib.Controls.ZTScrollableList.ScrollType.Smooth;
            this.workgroupShiftDetailsScrollableList.ShowHeader = false;
            this.workgroupShiftDetailsScrollableList.Size = new System.Drawing.Size(507, 352);
            this.workgroupShiftDetailsScrollableList.TabIndex = 12;
            this.workgroupShiftDetailsScrollableList.Transparent = true;
            // 
            // HUTWorkgroupShiftDetailsUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.workgroupShiftDetailsScrollableList);
            this.Controls.Add(this.lblDate);
            this.Name = "HUTWorkgroupShiftDetailsUI";
            this.Size = new System.Drawing.Size(513, 835);
            this.Controls.SetChildIndex(this.lblDate, 0);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.workgroupShiftDetailsScrollableList, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
