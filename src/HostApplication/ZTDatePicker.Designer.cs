#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using CommonUtilities.BSP;
using CommonUtilities.Localization;
using IxmeTia.Applications;
using ZTConfiguration;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using CommonUtilities.ExtensionMethods;

#endregion

namespace IxmeTia.HostApplication {

    /// <summary>
    /// Calendario GUI per la selezione di una data
    /// </summary>
    public class ZTDatePicker : ZTDialogBox {

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private ZTCalendar calendarPicker;
        private ZTControlText btnClose;
        private ZTControlText btnRw;
        private ZTControlText btnFw;
        private ZTControlText lblMonthYear;

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.calendarPicker = new ZTCalendar();
            this.btnClose = new ZTControlText();
            this.btnRw = new ZTControlText();
            this.btnFw = new ZTControlText();
            this.lblMonthYear = new ZTControlText();
            this.SuspendLayout();
            // 
            // calendarPicker
            // 
            this.calendarPicker.AllowScrolling = false;
            this.calendarPicker.BackgroundImage = ZTStoredImage.None;
            this.calendarPicker.HexBackColor = "#C0-C0-C0";
            this.calendarPicker.Location = new Point(78, 113);
            this.calendarPicker.MaxValidDate = new DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.calendarPicker.MinValidDate = new DateTime(0L);
            this.calendarPicker.Name = "calendarPicker";
            this.calendarPicker.Size = new Size(480, 320);
            this.calendarPicker.TabIndex = 0;
            this.calendarPicker.Transparent = true;
            // 
            // btnClose
            // 
            this.btnClose.AllowScrolling = false;
            this.btnClose.AutosizeHeightToText = false;
            this.btnClose.AutoSizeToImage = false;
            this.btnClose.AutosizeWidthToText = false;
            this.btnClose.BorderThickness = new int[] { 0, 0, 0, 0 };
            this.btnClose.DisplayStyle = ZTControlText.DisplayStyles.Image;
            this.btnClose.HexBackColor = "#00-00-00";
            this.btnClose.HexBorderColor = "#A0-A0-A0";
            this.btnClose.HexDisabledColor = "#C0-C0-C0";
            this.btnClose.HexForeColor = "#00-00-00";
            this.btnClose.Image = ZTStoredImage.CloseWindow;
            this.btnClose.ImageAlign = ZTControlText.ContentAlignment.MiddleCenter;
            this.btnClose.ImageFromPathFile = "";
            this.btnClose.ImageNullColor = Color.White;
            this.btnClose.Location = new Point(602, 13);
            this.btnClose.Multiline = false;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(27, 26);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "btnClose";
            this.btnClose.TextAlign = ZTControlText.ContentAlignment.MiddleLeft;
            this.btnClose.TextDimension = FontDimension.Small;
            this.btnClose.TextFontName = ZTControlText.FontName.Default;
            this.btnClose.TextImageRelation = ZTControlText.TextImageRelations.Overlay;
            this.btnClose.TextImageSeparator = 0;
            this.btnClose.Transparent = true;
            this.btnClose.WrapMode = ZTControlText.TextWrapMode.NoWrap;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnRw
            // 
            this.btnRw.AllowScrolling = false;
            this.btnRw.AutosizeHeightToText = false;
            this.btnRw.AutoSizeToImage = false;
            this.btnRw.AutosizeWidthToText = false;
            this.btnRw.BorderThickness = new int[] { 0, 0, 0, 0 };
            this.btnRw.DisplayStyle = ZTControlText.DisplayStyles.Image;
            this.btnRw.HexBackColor = "#F3-F3-F3";
            this.btnRw.HexBorderColor = "#A0-A0-A0";
            this.btnRw.HexDisabledColor = "#C0-C0-C0";
            this.btnRw.HexForeColor = "#69-69-69";
            this.btnRw.Image = ZTStoredImage.ArrowLeft;
            this.btnRw.ImageAlign = ZTControlText.ContentAlignment.MiddleCenter;
            this.btnRw.ImageFromPathFile = "";
            this.btnRw.ImageNullColor = Color.White;
            this.btnRw.Location = new Point(122, 82);
            this.btnRw.Multiline = false;
            this.btnRw.Name = "btnRw";
            this.btnRw.Size = new Size(50, 50);
            this.btnRw.TabIndex = 54;
            this.btnRw.Text = null;
            this.btnRw.TextAlign = ZTControlText.ContentAlignment.MiddleCenter;
            this.btnRw.TextDimension = FontDimension.Medium;
            this.btnRw.TextFontName = ZTControlText.FontName.Default;
            this.btnRw.TextImageRelation = ZTControlText.TextImageRelations.Overlay;
            this.btnRw.TextImageSeparator = 0;
            this.btnRw.Transparent = true;
            this.btnRw.WrapMode = ZTControlText.TextWrapMode.NoWrap;
            this.btnRw.Click += new EventHandler(this.btnRw_Click);
            // 
            // btnFw
            // 
            this.btnFw.AllowScrolling = false;
            this.btnFw.AutosizeHeightToText = false;
            this.btnFw.AutoSizeToImage = false;
            this.btnFw.AutosizeWidthToText = false;
            this.btnFw.BorderThickness = new int[] { 0, 0, 0, 0 };
            this.btnFw.DisplayStyle = ZTControlText.DisplayStyles.Image;
            this.btnFw.HexBackColor = "#F3-F3-F3";
            this.btnFw.HexBorderColor = "#A0-A0-A0";
            this.btnFw.HexDisabledColor = "#C0-C0-C0";
            this.btnFw.HexForeColor = "#69-69-69";
            this.btnFw.Image = ZTStoredImage.ArrowRight;
            this.btnFw.ImageAlign = ZTControlText.ContentAlignment.MiddleCenter;
            this.btnFw.ImageFromPathFile = "";
            this.btnFw.ImageNullColor = Color.White;
            this.btnFw.Location = new Point(458, 82);
            this.btnFw.Multiline = false;
            this.btnFw.Name = "btnFw";
            this.btnFw.Size = new Size(50, 50);
            this.btnFw.TabIndex = 53;
            this.btnFw.Text = ">";
            this.btnFw.TextAlign = ZTControlText.ContentAlignment.MiddleCenter;
            this.btnFw.TextDimension = FontDimension.Medium;
            this.btnFw.TextFontName = ZTControlText.FontName.Default;
            this.btnFw.TextImageRelation = ZTControlText.TextImageRelations.Overlay;
            this.btnFw.TextImageSeparator = 0;
            this.btnFw.Transparent = true;
            this.btnFw.WrapMode = ZTControlText.TextWrapMode.NoWrap;
            this.btnFw.Click += new EventHandler(this.btnFw_Click);
            // 
            // lblMonthYear
            // 
            this.lblMonthYear.AllowScrolling = false;
            this.lblMonthYear.AutosizeHeightToText = false;
            this.lblMonthYear.AutoSizeToImage = false;
            this.lblMonthYear.AutosizeWidthToText = false;
            this.lblMonthYear.BorderThickness = new int[] { 0, 0, 0, 0 };
            this.lblMonthYear.DisplayStyle = ZTControlText.DisplayStyles.Text;
            this.lblMonthYear.HexBackColor = "#F3-F3-F3";
            this.lblMonthYear.HexBorderColor = "#A0-A0-A0";
            this.lblMonthYear.HexDisabledColor = "#C0-C0-C0";
            this.lblMonthYear.HexForeColor = "#69-69-69";
            this.lblMonthYear.Image = ZTStoredImage.None;
            this.lblMonthYear.ImageAlign = ZTControlText.ContentAlignment.MiddleLeft;
            this.lblMonthYear.ImageFromPathFile = "";
            this.lblMonthYear.ImageNullColor = Color.White;
            this.lblMonthYear.Location = new Point(178, 82);
            this.lblMonthYear.Multiline = false;
            this.lblMonthYear.Name = "lblMonthYear";
            this.lblMonthYear.Size = new Size(274, 50);
            this.lblMonthYear.TabIndex = 52;
            this.lblMonthYear.Text = "Aprile";
            this.lblMonthYear.TextAlign = ZTControlText.ContentAlignment.MiddleCenter;
            this.lblMonthYear.TextDimension = FontDimension.Large;
            this.lblMonthYear.TextFontName = ZTControlText.FontName.Default;
            this.lblMonthYear.TextImageRelation = ZTControlText.TextImageRelations.Overlay;
            this.lblMonthYear.TextImageSeparator = 0;
            this.lblMonthYear.Transparent = true;
            this.lblMonthYear.WrapMode = ZTControlText.TextWrapMode.NoWrap;
            // 
            // ZTDatePicker
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = Color.FromArgb(243, 243, 243);
            this.BorderThickness = new int[] { 2, 2, 2, 2 };
            this.ClientSize = new Size(638, 455);
            this.Controls.Add(this.btnRw);
            this.Controls.Add(this.btnFw);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblMonthYear);
            this.Controls.Add(this.calendarPicker);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "ZTDatePicker";
            this.Text = "ZTDatePicker";
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Giorno corrente selezionato
        /// </summary>
        public DateTime SelectedDay {
            get { return this._selectedDay; }
        }

        private DateTime _selectedDay = DateTime.Today;
        /// <summary>
        /// Costruttore
        /// </summary>
        public ZTDatePicker() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Costruttore con il giorno da selezionare all'aperture della dialog
        /// </summary>
        /// <param name="currentDay"></param>
        public ZTDatePicker(DateTime currentDay) : this() {
            this._selectedDay = currentDay;
            this.calendarPicker.CurrentYearMonth = this._selectedDay.GetYearMonth();
            this.calendarPicker.AddMarkedDay(currentDay);
            this.calendarPicker.DataClicked += new ZTGraphicLib.Controls.ZTCalendar.CalendarDataClickedEventHandler(this.calendarPicker_DataChanged);
            this.lblMonthYear.HexForeColor = Configuration.GetValue(ZTConfiguration.SectionDef.Standard, ZTConfiguration.ParamDef.StandardLabelFontColor);
            this.lblMonthYear.Text = Localize.GetLocalizedDateTime(this.calendarPicker.CurrentYearMonth.FirstDay, CommonUtilities.Localization.DateTimeFormat.GriddedMonthYear);
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            if (this.Owner == null) {
                BaseControlsUtility.BringControlHorizontallyToScreenCenter(this);
                return;
            }
            BaseControlsUtility.BringControlHorizontallyToCenterOfOtherControl(this, this.Owner);
        }

        #region Gestione Eventi

        private void calendarPicker_DataChanged(object sender, CalendarDataClickedEventArgs e) {
            this._selectedDay = e.SelectedDate;
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void btnFw_Click(object sender, EventArgs e) {
            this.RefreshTimeout();
            this.calendarPicker.CurrentYearMonth = this.calendarPicker.CurrentYearMonth.AddMonths(1);
            this.lblMonthYear.Text = Localize.GetLocalizedDateTime(this.calendarPicker.CurrentYearMonth.FirstDay, CommonUtilities.Localization.DateTimeFormat.GriddedMonthYear);
        }

        private void btnRw_Click(object sender, EventArgs e) {
            this.RefreshTimeout();
            this.calendarPicker.CurrentYearMonth = this.calendarPicker.CurrentYearMonth.AddMonths(-1);
            this.lblMonthYear.Text = Localize.GetLocalizedDateTime(this.calendarPicker.CurrentYearMonth.FirstDay, CommonUtilities.Localization.DateTimeFormat.GriddedMonthYear);
        }
        #endregion


    }

}
