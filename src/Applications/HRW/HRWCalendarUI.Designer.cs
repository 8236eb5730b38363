namespace IxmeTia.Applications.HRW
{
	partial class HRWCalendarUI
	{
		private ZTGraphicLib.Controls.ZTCalendar ztCalendar;
		private ZTGraphicLib.BaseControls.Controls.ZTBreadcrumbsPanel breadcrumbsPanel;
		private ZTGraphicLib.Controls.ZTControlText btnRw;
		private ZTGraphicLib.Controls.ZTControlText btnFw;
		private ZTGraphicLib.Controls.ZTControlText lblMonthYear;
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.ztCalendar = new ZTGraphicLib.Controls.ZTCalendar();
			this.breadcrumbsPanel = new ZTGraphicLib.BaseControls.Controls.ZTBreadcrumbsPanel();
			this.btnRw = new ZTGraphicLib.Controls.ZTControlText();
			this.btnFw = new ZTGraphicLib.Controls.ZTControlText();
			this.lblMonthYear = new ZTGraphicLib.Controls.ZTControlText();
			this.headerCtrl.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnHeaderDx2
			// 
			this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
			// 
			// lblWindowTitle
			// 
			this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleRight;
			this.lblWindowTitle.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Text;
			this.lblWindowTitle.Visible = true;
			// 
			// headerCtrl
			// 
			this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F);
			// 
			// ztCalendar
			// 
			this.ztCalendar.AllowScrolling = false;
			this.ztCalendar.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
			this.ztCalendar.BorderThickness = new int[] {
		0,
		0,
		0,
		0};
			this.ztCalendar.HexBackColor = "#C0-C0-C0";
			this.ztCalendar.HexBorderColor = "#A0-A0-A0";
			this.ztCalendar.Location = new System.Drawing.Point(0, 228);
			this.ztCalendar.MaxValidDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
			this.ztCalendar.MinValidDate = new System.DateTime(((long)(0)));
			this.ztCalendar.Name = "ztCalendar";
			this.ztCalendar.Size = new System.Drawing.Size(480, 500);
			this.ztCalendar.TabIndex = 0;
			this.ztCalendar.Transparent = true;
			this.ztCalendar.DataClicked += new ZTGraphicLib.Controls.ZTCalendar.CalendarDataClickedEventHandler(this.ztCalendar_DataClicked);
			// 
			// breadcrumbsPanel
			// 
			this.breadcrumbsPanel.AllowScrolling = false;
			this.breadcrumbsPanel.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
			this.breadcrumbsPanel.BorderThickness = new int[] {
		0,
		0,
		0,
		0};
			this.breadcrumbsPanel.HexBackColor = "#C0-C0-C0";
			this.breadcrumbsPanel.HexBorderColor = "#A0-A0-A0";
			this.breadcrumbsPanel.Location = new System.Drawing.Point(35, 170);
			this.breadcrumbsPanel.Name = "breadcrumbsPanel";
			this.breadcrumbsPanel.Size = new System.Drawing.Size(480, 24);
			this.breadcrumbsPanel.TabIndex = 5;
			this.breadcrumbsPanel.Transparent = true;
			// 
			// btnRw
			// 
			this.btnRw.AllowScrolling = false;
			this.btnRw.AutosizeHeightToText = false;
			this.btnRw.AutoSizeToImage = false;
			this.btnRw.AutosizeWidthToText = false;
			this.btnRw.BorderThickness = new int[] {
		0,
		0,
		0,
		0};
			this.btnRw.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageAndText;
			this.btnRw.HexBackColor = "#F3-F3-F3";
			this.btnRw.HexBorderColor = "#A0-A0-A0";
			this.btnRw.HexDisabledColor = "#C0-C0-C0";
			this.btnRw.HexForeColor = "#69-69-69";
			this.btnRw.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IconLeftNavigation;
			this.btnRw.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
			this.btnRw.ImageFromPathFile = "";
			this.btnRw.ImageNullColor = System.Drawing.Color.White;
			this.btnRw.Location = new System.Drawing.Point(93, 173);
			this.btnRw.Multiline = false;
			this.btnRw.Name = "btnRw";
			this.btnRw.Size = new System.Drawing.Size(50, 50);
			this.btnRw.TabIndex = 8;
			this.btnRw.Text = null;
			this.btnRw.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
			this.btnRw.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Large;
			this.btnRw.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.RobotoRegular;
			this.btnRw.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
			this.btnRw.TextImageSeparator = 0;
			this.btnRw.Transparent = true;
			this.btnRw.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.OneLine;
			this.btnRw.Click += new System.EventHandler(this.btnRw_Click);
			// 
			// btnFw
			// 
			this.btnFw.AllowScrolling = false;
			this.btnFw.AutosizeHeightToText = false;
			this.btnFw.AutoSizeToImage = false;
			this.btnFw.AutosizeWidthToText = false;
			this.btnFw.BorderThickness = new int[] {
		0,
		0,
		0,
		0};
			this.btnFw.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageAndText;
			this.btnFw.HexBackColor = "#F3-F3-F3";
			this.btnFw.HexBorderColor = "#A0-A0-A0";
			this.btnFw.HexDisabledColor = "#C0-C0-C0";
			this.btnFw.HexForeColor = "#69-69-69";
			this.btnFw.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IconRightNavigation;
			this.btnFw.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
			this.btnFw.ImageFromPathFile = "";
			this.btnFw.ImageNullColor = System.Drawing.Color.White;
			this.btnFw.Location = new System.Drawing.Point(429, 173);
			this.btnFw.Multiline = false;
			this.btnFw.Name = "btnFw";
			this.btnFw.Size = new System.Drawing.Size(50, 50);
			this.btnFw.TabIndex = 7;
			this.btnFw.Text = null;
			this.btnFw.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
			this.btnFw.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Large;
			this.btnFw.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.RobotoRegular;
			this.btnFw.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
			this.btnFw.TextImageSeparator = 0;
			this.btnFw.Transparent = true;
			this.btnFw.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.OneLine;
			this.btnFw.Click += new System.EventHandler(this.btnFw_Click);
			// 
			// lblMonthYear
			// 
			this.lblMonthYear.AllowScrolling = false;
			this.lblMonthYear.AutosizeHeightToText = false;
			this.lblMonthYear.AutoSizeToImage = false;
			this.lblMonthYear.AutosizeWidthToText = false;
			this.lblMonthYear.BorderThickness = new int[] {
		0,
		0,
		0,
		0};
			this.lblMonthYear.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.TextOnly;
			this.lblMonthYear.HexBackColor = "#F3-F3-F3";
			this.lblMonthYear.HexBorderColor = "#A0-A0-A0";
			this.lblMonthYear.HexDisabledColor = "#C0-C0-C0";
			this.lblMonthYear.HexForeColor = "#69-69-69";
			this.lblMonthYear.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
			this.lblMonthYear.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
			this.lblMonthYear.ImageFromPathFile = "";
			this.lblMonthYear.ImageNullColor = System.Drawing.Color.White;
			this.lblMonthYear.Location = new System.Drawing.Point(149, 173);
			this.lblMonthYear.Multiline = false;
			this.lblMonthYear.Name = "lblMonthYear";
			this.lblMonthYear.Size = new System.Drawing.Size(274, 50);
			this.lblMonthYear.TabIndex = 6;
			this.lblMonthYear.Text = "Aprile";
			this.lblMonthYear.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
			this.lblMonthYear.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Headline;
			this.lblMonthYear.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.RobotoBold;
			this.lblMonthYear.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
			this.lblMonthYear.TextImageSeparator = 0;
			this.lblMonthYear.Transparent = true;
			this.lblMonthYear.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.OneLine;
			// 
			// HRWCalendarUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.btnRw);
			this.Controls.Add(this.btnFw);
			this.Controls.Add(this.lblMonthYear);
			this.Controls.Add(this.ztCalendar);
			this.Controls.Add(this.breadcrumbsPanel);
			this.Name = "HRWCalendarUI";
			this.Size = new System.Drawing.Size(583, 690);
			this.Controls.SetChildIndex(this.breadcrumbsPanel, 0);
			this.Controls.SetChildIndex(this.ztCalendar, 0);
			this.Controls.SetChildIndex(this.headerCtrl, 0);
			this.Controls.SetChildIndex(this.lblWindowTitle, 0);
			this.Controls.SetChildIndex(this.lblMonthYear, 0);
			this.Controls.SetChildIndex(this.btnFw, 0);
			this.Controls.SetChildIndex(this.btnRw, 0);
			this.headerCtrl.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
