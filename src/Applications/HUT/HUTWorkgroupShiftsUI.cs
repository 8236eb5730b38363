/*
 * Shows the shift days of the logged-in employee's workgroup for one period, with arrows to step
 * to the previous or next period. ProcessData calls ShiftsWBS.GetAllShifts with the stored shifts
 * object and offset, stores the reply in shifts, and resets offset to curr. The arrow handlers
 * clear the list, set offset to prev or next, and reload. Clicking a day opens a details window
 * with that day and the whole shifts object, so these two fields are the state shared by every
 * step.
 */
using CommonUtilities;
using CommonUtilities.Localization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IxmeTia.Interfaces.HUT.Classes;
using ZTConfiguration;
using ZTGraphicLib.GraphicsObjects;
using ZTTransactions.Classes;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Applications.HUT
{
    public class HUTWorkgroupShiftsUI : HostApplication.HRAppWindow
    {

        #region Fields
        private System.ComponentModel.IContainer components = null;
        private ZTGraphicLib.Controls.ZTControlText lblDescription;
        private ZTGraphicLib.Controls.ZTControlText leftArrowImage;
        private ZTGraphicLib.Controls.ZTControlText rightArrowImage;
        private ZTGraphicLib.Controls.ZTScrollableList workgroupShiftsScrollableList;
        /// <summary>
        /// Period request and, after each successful load, the server's reply; it is sent back as
        /// the starting point of the next request.
        /// </summary>
        private ShiftsWBS shifts;
        /// <summary>
        /// Direction for the next GetAllShifts call. It is curr after each successful load, so a
        /// plain reload stays on the same period.
        /// </summary>
        private ShiftsOffset offset;

        #endregion Fields

        #region Constructors
        public HUTWorkgroupShiftsUI() : base()
        {
            InitializeComponent();
        }

        public HUTWorkgroupShiftsUI(string language, HRUser user, HostApplication.HRAppData appData, ShiftsWBS shifts) : base(language, user, appData)
        {
            InitializeComponent();
            btnHeaderSx.Visible = true;
            btnHeaderSx.Image = ZTStoredImage.BACK_ARROW_STORED_IMAGE;
            // The left header button reuses the handler of btnHeaderDx2, so both return to the
            // main menu.
            btnHeaderSx.Click += btnHeaderDx2_Click;
            lblDescription.HexForeColor = Configuration.GetValue(SectionDef.General, ParamDef.ColorHexGrey);
            this.shifts = shifts;
            this.offset = ShiftsOffset.curr;
        }

        /// <summary>
        /// The default period is one week starting today, with no fourth argument.
        /// </summary>
        public HUTWorkgroupShiftsUI(string language, HRUser user, HostApplication.HRAppData appData) : this(language, user, appData, new ShiftsWBS(1, ShiftsPeriod.week, DateTime.Today, null))
        {
            // The chained constructor has already set curr; this replaces it so the first load
            // asks for the initial period.
            this.offset = ShiftsOffset.init;
        }
        #endregion Constructors

        #region Methods

        public override void Translate()
        {
            base.Translate();
            lblWindowTitle.Text = GetApplicationStringLocalized("workgroupShifts", "Workgroup shifts");
        }
        #endregion Methods
        #region Methods (in addition to inheritance)

        //Checks whether we display shift days with 1 or 2 activities
        private string GetShiftBlock(List<ShiftDay> shiftDays)
        {
            //Block 2 has two activities per day
            string block = "1";
            // Only the first employee of each day is checked. If those counts are 1, 1, 2, the
            // result is "2", and the whole list uses the two-activity layout. An empty list keeps
            // "1".
            foreach (ShiftDay day in shiftDays)
            {
                if (day.Employees[0].Activities.Count > 1)
                {
                    block = "2";
                    break;
                }
            }
            return block;
        }

        #endregion Methods (in addition to inheritance)

        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            RequestNewMainMenuWindow();
        }

        #region Methods (Public and Private)

        public override bool ProcessData()
        {
            // StopWait in the finally block ends the wait state on every exit, including the early
            // false return and exceptions.
            StartWait(false);

            try
            {
                ZTWBSResponse<ShiftsWBS> responseWBS = ShiftsWBS.GetAllShifts(shifts, loggedUser.LoginData, offset);

                bool success;
                // On failure, shifts and offset keep their request values. A list cleared by an
                // arrow click stays empty.
                if (responseWBS.Status != StatusValues.OK)
                {
                    ShowMsgBoxErrorWBS(responseWBS.FormattedErrorMessage, out success);
                    return false;
                }

                shifts = responseWBS.DataContent;
                // Reset so that a later ProcessData without an arrow click reloads the returned
                // period instead of moving again.
                offset = ShiftsOffset.curr;

                if (shifts.Shifts.Count > 0)
                {
                    // Showing the current shift first:

                    lblDescription.Text = shifts.Shifts[0].GroupDescription;

                    // This is the same list held inside shifts. RemoveAll below changes it in
                    // place, so the shifts object passed to the details window lacks the removed
                    // days.
                    var shiftDays = shifts.Shifts[0].Days;

                    //We remove those days which the logged employee has no shifts in:
                    shiftDays.RemoveAll(dayRemoved => dayRemoved.Employees.Find(emp => emp.IdCompany == loggedUser.Employee.IdCompany && emp.IdEmploy == loggedUser.Employee.IdEmploy) == null);

                    //We display activity blocks with 1 or 2 activities depending if we have one that's has two activities:
                    if (GetShiftBlock(shiftDays) == "1")
                        workgroupShiftsScrollableList.LoadData(typeof(HUTShifts1ShiftItem), shiftDays.ToArray());
                    else
                        workgroupShiftsScrollableList.LoadData(typeof(HUTShifts2ShiftsItem), shiftDays.ToArray());
                }
                else
                    lblDescription.Text = Localize.GetLocalizedDateTime(shifts.DateStart, DateTimeFormat.ShortDateMonthYear) + " - " +
                                          Localize.GetLocalizedDateTime(shifts.GetDateEnd(shifts.DateStart), DateTimeFormat.ShortDateMonthYear);

                // Without a workgroup shift, the list keeps whatever it held before, and the label
                // shows the period range, for example start date - GetDateEnd(start).
                workgroupShiftsScrollableList.Refresh();

                return true;
            }
            finally
            {
                StopWait();
            }
        }

        #endregion Methods (Public and Private)

        #region Events

        private void leftArrowImage_Click(object sender, EventArgs e)
        {
            // Clearing first means a failed reload leaves no stale days from the old period on
            // screen.
            workgroupShiftsScrollableList.ClearData();
            offset = ShiftsOffset.prev;
            ProcessData();
        }

        private void rightArrowImage_Click(object sender, EventArgs e)
        {
            workgroupShiftsScrollableList.ClearData();
            offset = ShiftsOffset.next;
            ProcessData();
        }

        private void workgroupShiftsScrollableList_ItemClicked(ZTGraphicLib.Controls.ZTScrollableList sender, ZTGraphicLib.Controls.DataObjectEventArgs e)
        {
            if (e.DataObject != null)
            {
                // If the object is not a ShiftDay, the as-cast yields null, and that null is
                // passed on to the details window.
                var shift = e.DataObject as ShiftDay;

                RequestNewHRAppWindow(typeof(HUTWorkgroupShiftDetailsUI), _language, shift, shifts);
            }
        }

        #endregion Events

        #region Dispose and Designer

        ///<summary>
        /// Clean up any resources being used.
        ///</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides the layout, this hooks the Click of btnHeaderDx2 and of both arrows, and
        /// ItemClicked of the list. Each SetChildIndex(…, 0) moves its control to the front, so the
        /// list, set last, ends up on top.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDescription = new ZTGraphicLib.Controls.ZTControlText();
            this.leftArrowImage = new ZTGraphicLib.Controls.ZTControlText();
            this.rightArrowImage = new ZTGraphicLib.Controls.ZTControlText();
            this.workgroupShiftsScrollableList = new ZTGraphicLib.Controls.ZTScrollableList();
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
            this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.BottomRight;
            this.lblWindowTitle.Visible = true;
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            // 
            // lblDescription
            // 
            this.lblDescription.AllowScrolling = false;
            this.lblDescription.AutosizeHeightToText = false;
            this.lblDescription.AutoSizeToImage = false;
            this.lblDescription.AutosizeWidthToText = false;
            this.lblDescription.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblDescription.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.TextOnly;
            this.lblDescription.HexBackColor = "#C0-C0-C0";
            this.lblDescription.HexBorderColor = "#A0-A0-A0";
            this.lblDescription.HexDisabledColor = "#A9-A9-A9";
            this.lblDescription.HexForeColor = "#00-00-00";
            this.lblDescription.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.NULL_IMAGE_0;
            this.lblDescription.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.BottomLeft;
            this.lblDescription.ImageFromPathFile = "";
            this.lblDescription.ImageNullColor = System.Drawing.Color.White;
            this.lblDescription.Location = new System.Drawing.Point(169, 162);
            this.lblDescription.Multiline = false;
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(150, 99);
            this.lblDescription.TabIndex = 5;
            this.lblDescription.Text = "ztLabel2";
            this.lblDescription.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.BottomCenter;
            this.lblDescription.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FD16;
            this.lblDescription.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.lblDescription.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblDescription.TextImageSeparator = 0;
            this.lblDescription.Transparent = true;
            this.lblDescription.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.Wrap;
            // 
            // leftArrowImage
            // 
            this.leftArrowImage.AllowScrolling = false;
            this.leftArrowImage.AutosizeHeightToText = false;
            this.leftArrowImage.AutoSizeToImage = false;
            this.leftArrowImage.AutosizeWidthToText = false;
            this.leftArrowImage.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.leftArrowImage.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageOnly;
            this.leftArrowImage.HexBackColor = "#C0-C0-C0";
            this.leftArrowImage.HexBorderColor = "#A0-A0-A0";
            this.leftArrowImage.HexDisabledColor = "#A9-A9-A9";
            this.leftArrowImage.HexForeColor = "#00-00-00";
            this.leftArrowImage.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.ALTERNATIVES_STORED_IMAGE;
            this.leftArrowImage.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.BottomCenter;
            this.leftArrowImage.ImageFromPathFile = "";
            this.leftArrowImage.ImageNullColor = System.Drawing.Color.White;
            this.leftArrowImage.Location = new System.Drawing.Point(24, 126);
            this.leftArrowImage.Multiline = false;
            this.leftArrowImage.Name = "leftArrowImage";
            this.leftArrowImage.Size = new System.Drawing.Size(70, 70);
            this.leftArrowImage.TabIndex = 8;
            this.leftArrowImage.Text = null;
            this.leftArrowImage.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.BottomLeft;
            this.leftArrowImage.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FD12;
            this.leftArrowImage.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ArialNarrow;
            this.leftArrowImage.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.leftArrowImage.TextImageSeparator = 0;
            this.leftArrowImage.Transparent = true;
            this.leftArrowImage.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.Wrap;
            this.leftArrowImage.Click += new System.EventHandler(this.leftArrowImage_Click);
            // 
            // rightArrowImage
            // 
            this.rightArrowImage.AllowScrolling = false;
            this.rightArrowImage.AutosizeHeightToText = false;
            this.rightArrowImage.AutoSizeToImage = false;
            this.rightArrowImage.AutosizeWidthToText = false;
            this.rightArrowImage.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.rightArrowImage.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageOnly;
            this.rightArrowImage.HexBackColor = "#C0-C0-C0";
            this.rightArrowImage.HexBorderColor = "#A0-A0-A0";
            this.rightArrowImage.HexDisabledColor = "#A9-A9-A9";
            this.rightArrowImage.HexForeColor = "#00-00-00";
            this.rightArrowImage.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMAGE69_STORED_IMAGE;
            this.rightArrowImage.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.BottomCenter;
            this.rightArrowImage.ImageFromPathFile = "";
            this.rightArrowImage.ImageNullColor = System.Drawing.Color.White;
            this.rightArrowImage.Location = new System.Drawing.Point(376, 151);
            this.rightArrowImage.Multiline = false;
            this.rightArrowImage.Name = "rightArrowImage";
            this.rightArrowImage.Size = new System.Drawing.Size(70, 70);
            this.rightArrowImage.TabIndex = 9;
            this.rightArrowImage.Text = null;
            this.rightArrowImage.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.BottomLeft;
            this.rightArrowImage.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FD12;
            this.rightArrowImage.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ArialNarrow;
            this.rightArrowImage.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.rightArrowImage.TextImageSeparator = 0;
            this.rightArrowImage.Transparent = true;
            this.rightArrowImage.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.Wrap;
            this.rightArrowImage.Click += new System.EventHandler(this.rightArrowImage_Click);
            // 
            // workgroupShiftsScrollableList
            // 
            this.workgroupShiftsScrollableList.AllowScrolling = false;
            this.workgroupShiftsScrollableList.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.NULL_IMAGE_0;
            this.workgroupShiftsScrollableList.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.workgroupShiftsScrollableList.ColumnLabels = null;
            this.workgroupShiftsScrollableList.DefaultGroupDateFormat = CommonUtilities.Localization.DateTimeFormat.ShortDateMonthYear;
            this.workgroupShiftsScrollableList.GroupByField = "";
            this.workgroupShiftsScrollableList.DefaultGroupFieldFormat = null;
            this.workgroupShiftsScrollableList.DefaultGroupContentAlignment = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.BottomRight;
            this.workgroupShiftsScrollableList.DefaultGroupFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FD16;
            this.workgroupShiftsScrollableList.DefaultGroupFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.workgroupShiftsScrollableList.HeaderFontDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FD8;
            this.workgroupShiftsScrollableList.HeaderFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ArialNarrow;
            this.workgroupShiftsScrollableList.HeaderHexForeColor = null;
            this.workgroupShiftsScrollableList.HexBackColor = "#C0-C0-C0";
            this.workgroupShiftsScrollableList.HexBorderColor = "#A0-A0-A0";
            this.workgroupShiftsScrollableList.Location = new System.Drawing.Point(3, 314);
            this.workgroupShiftsScrollableList.Name = "workgroupShiftsScrollableList";
            this.workgroupShiftsScrollableList.ScrollMode = ZTGraphicLib.Controls.ZTScrollableList.ScrollType.Picture;
            this.workgroupShiftsScrollableList.ShowHeader = false;
            this.workgroupShiftsScrollableList.Size = new System.Drawing.Size(459, 352);
            this.workgroupShiftsScrollableList.TabIndex = 10;
            this.workgroupShiftsScrollableList.Transparent = true;
            this.workgroupShiftsScrollableList.ItemClicked += new ZTGraphicLib.Controls.ZTScrollableList.ItemClickEventHandler(this.workgroupShiftsScrollableList_ItemClicked);
            // 
            // HUTWorkgroupShiftsUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.workgroupShiftsScrollableList);
            this.Controls.Add(this.rightArrowImage);
            this.Controls.Add(this.leftArrowImage);
            this.Controls.Add(this.lblDescription);
            this.Name = "HUTWorkgroupShiftsUI";
            this.Size = new System.Drawing.Size(465, 709);
            this.Controls.SetChildIndex(this.lblDescription, 0);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.leftArrowImage, 0);
            this.Controls.SetChildIndex(this.rightArrowImage, 0);
            this.Controls.SetChildIndex(this.workgroupShiftsScrollableList, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Dispose and Designer
    }
}
