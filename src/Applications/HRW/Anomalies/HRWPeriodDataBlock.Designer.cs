using IxmeTia.Interfaces.HRW.Classes;
using ZTGraphicLib.Controls;

namespace IxmeTia.Applications.HRW.Anomalies {
    public partial class HRWPeriodDataBlock {
        private System.ComponentModel.IContainer components = null;
        private IxmeTia.HostApplication.ZTDateMaskedTextBox dtpDateStart;
        private IxmeTia.HostApplication.ZTDateMaskedTextBox dtpDateEnd;
        private ZTGraphicLib.Controls.ZTControlText lblDateStart;
        private ZTGraphicLib.Controls.ZTControlText lblDateEnd;
        private ZTGraphicLib.Controls.ZTControlText lblTimeEnd;
        private ZTGraphicLib.Controls.ZTControlText lblTimeStart;
        private IxmeTia.HostApplication.ZTTimeMaskedTextBox dtpTimeStart;
        private IxmeTia.HostApplication.ZTTimeMaskedTextBox dtpTimeEnd;
        private ZTGraphicLib.Controls.ZTControlText lblQuantity;
        private IxmeTia.HostApplication.ZTTimeMaskedTextBox dtpHoursQuantity;
        private ZTGraphicLib.Controls.ZTValidationTextBox dtpEventQuantity;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.dtpDateStart = new IxmeTia.HostApplication.ZTDateMaskedTextBox();
            this.dtpDateEnd = new IxmeTia.HostApplication.ZTDateMaskedTextBox();
            this.lblDateStart = new ZTGraphicLib.Controls.ZTControlText();
            this.lblDateEnd = new ZTGraphicLib.Controls.ZTControlText();
            this.lblTimeEnd = new ZTGraphicLib.Controls.ZTControlText();
            this.lblTimeStart = new ZTGraphicLib.Controls.ZTControlText();
            this.dtpTimeStart = new IxmeTia.HostApplication.ZTTimeMaskedTextBox();
            this.dtpTimeEnd = new IxmeTia.HostApplication.ZTTimeMaskedTextBox();
            this.lblQuantity = new ZTGraphicLib.Controls.ZTControlText();
            this.dtpHoursQuantity = new IxmeTia.HostApplication.ZTTimeMaskedTextBox();
            this.dtpEventQuantity = new ZTGraphicLib.Controls.ZTValidationTextBox();
            this.SuspendLayout();
            // 
            // dtpDateStart
            // 
            this.dtpDateStart.AllowScrolling = false;
            this.dtpDateStart.AutosizeHeightToText = false;
            this.dtpDateStart.AutoSizeToImage = false;
            this.dtpDateStart.AutosizeWidthToText = false;
            this.dtpDateStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtpDateStart.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.dtpDateStart.CustomFormat = null;
            this.dtpDateStart.Day = new System.DateTime(((long)(0)));
            this.dtpDateStart.DisplayStyle = ((ZTGraphicLib.Controls.ZTControlText.DisplayStyles)(1));
            this.dtpDateStart.Format = IxmeTia.HostApplication.ZTDateMaskedTextBox.DateFormat.DateShort;
            this.dtpDateStart.HexBackColor = "#F3-F3-F3";
            this.dtpDateStart.HexBorderColor = "#A0-A0-A0";
            this.dtpDateStart.HexDisabledColor = "#C0-C0-C0";
            this.dtpDateStart.HexForeColor = "#00-00-00";
            this.dtpDateStart.Image = ((ZTGraphicLib.GraphicsObjects.ZTStoredImage)(0));
            this.dtpDateStart.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.dtpDateStart.ImageFromPathFile = "";
            this.dtpDateStart.ImageNullColor = System.Drawing.Color.White;
            this.dtpDateStart.Location = new System.Drawing.Point(3, 59);
            this.dtpDateStart.Multiline = false;
            this.dtpDateStart.Name = "dtpDateStart";
            this.dtpDateStart.Owner = null;
            this.dtpDateStart.Size = new System.Drawing.Size(200, 50);
            this.dtpDateStart.TabIndex = 0;
            this.dtpDateStart.Text = null;
            this.dtpDateStart.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.dtpDateStart.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FontSize5;
            this.dtpDateStart.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.NinaB;
            this.dtpDateStart.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.dtpDateStart.TextImageSeparator = 0;
            this.dtpDateStart.Transparent = false;
            this.dtpDateStart.UseCustomFormat = false;
            this.dtpDateStart.Visible = false;
            this.dtpDateStart.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            this.dtpDateStart.ValueChanged += dtpDateStart_ValueChanged;
            // 
            // dtpDateEnd
            // 
            this.dtpDateEnd.AllowScrolling = false;
            this.dtpDateEnd.AutosizeHeightToText = false;
            this.dtpDateEnd.AutoSizeToImage = false;
            this.dtpDateEnd.AutosizeWidthToText = false;
            this.dtpDateEnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtpDateEnd.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.dtpDateEnd.CustomFormat = null;
            this.dtpDateEnd.Day = new System.DateTime(((long)(0)));
            this.dtpDateEnd.DisplayStyle = ((ZTGraphicLib.Controls.ZTControlText.DisplayStyles)(1));
            this.dtpDateEnd.Format = IxmeTia.HostApplication.ZTDateMaskedTextBox.DateFormat.DateShort;
            this.dtpDateEnd.HexBackColor = "#F3-F3-F3";
            this.dtpDateEnd.HexBorderColor = "#A0-A0-A0";
            this.dtpDateEnd.HexDisabledColor = "#C0-C0-C0";
            this.dtpDateEnd.HexForeColor = "#00-00-00";
            this.dtpDateEnd.Image = ((ZTGraphicLib.GraphicsObjects.ZTStoredImage)(0));
            this.dtpDateEnd.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.dtpDateEnd.ImageFromPathFile = "";
            this.dtpDateEnd.ImageNullColor = System.Drawing.Color.White;
            this.dtpDateEnd.Location = new System.Drawing.Point(253, 59);
            this.dtpDateEnd.Multiline = false;
            this.dtpDateEnd.Name = "dtpDateEnd";
            this.dtpDateEnd.Owner = null;
            this.dtpDateEnd.Size = new System.Drawing.Size(200, 50);
            this.dtpDateEnd.TabIndex = 1;
            this.dtpDateEnd.Text = null;
            this.dtpDateEnd.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.dtpDateEnd.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FontSize5;
            this.dtpDateEnd.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.NinaB;
            this.dtpDateEnd.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.dtpDateEnd.TextImageSeparator = 0;
            this.dtpDateEnd.Transparent = false;
            this.dtpDateEnd.UseCustomFormat = false;
            this.dtpDateEnd.Visible = false;
            this.dtpDateEnd.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            this.dtpDateEnd.ValueChanged += dtpDateEnd_ValueChanged;
            // 
            // lblDateStart
            // 
            this.lblDateStart.AllowScrolling = false;
            this.lblDateStart.AutosizeHeightToText = false;
            this.lblDateStart.AutoSizeToImage = false;
            this.lblDateStart.AutosizeWidthToText = false;
            this.lblDateStart.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblDateStart.DisplayStyle = ((ZTGraphicLib.Controls.ZTControlText.DisplayStyles)(3));
            this.lblDateStart.HexBackColor = "#00-00-00";
            this.lblDateStart.HexBorderColor = "#A0-A0-A0";
            this.lblDateStart.HexDisabledColor = "#C0-C0-C0";
            this.lblDateStart.HexForeColor = "#54-54-54";
            this.lblDateStart.Image = ((ZTGraphicLib.GraphicsObjects.ZTStoredImage)(0));
            this.lblDateStart.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblDateStart.ImageFromPathFile = "";
            this.lblDateStart.ImageNullColor = System.Drawing.Color.White;
            this.lblDateStart.Location = new System.Drawing.Point(3, 3);
            this.lblDateStart.Multiline = false;
            this.lblDateStart.Name = "lblDateStart";
            this.lblDateStart.Size = new System.Drawing.Size(150, 50);
            this.lblDateStart.TabIndex = 2;
            this.lblDateStart.Text = null;
            this.lblDateStart.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblDateStart.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FontSize3;
            this.lblDateStart.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Nina;
            this.lblDateStart.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblDateStart.TextImageSeparator = 0;
            this.lblDateStart.Transparent = true;
            this.lblDateStart.Visible = false;
            this.lblDateStart.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            // 
            // lblDateEnd
            // 
            this.lblDateEnd.AllowScrolling = false;
            this.lblDateEnd.AutosizeHeightToText = false;
            this.lblDateEnd.AutoSizeToImage = false;
            this.lblDateEnd.AutosizeWidthToText = false;
            this.lblDateEnd.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblDateEnd.DisplayStyle = ((ZTGraphicLib.Controls.ZTControlText.DisplayStyles)(3));
            this.lblDateEnd.HexBackColor = "#00-00-00";
            this.lblDateEnd.HexBorderColor = "#A0-A0-A0";
            this.lblDateEnd.HexDisabledColor = "#C0-C0-C0";
            this.lblDateEnd.HexForeColor = "#54-54-54";
            this.lblDateEnd.Image = ((ZTGraphicLib.GraphicsObjects.ZTStoredImage)(0));
            this.lblDateEnd.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblDateEnd.ImageFromPathFile = "";
            this.lblDateEnd.ImageNullColor = System.Drawing.Color.White;
            this.lblDateEnd.Location = new System.Drawing.Point(253, 3);
            this.lblDateEnd.Multiline = false;
            this.lblDateEnd.Name = "lblDateEnd";
            this.lblDateEnd.Size = new System.Drawing.Size(150, 50);
            this.lblDateEnd.TabIndex = 3;
            this.lblDateEnd.Text = null;
            this.lblDateEnd.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblDateEnd.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FontSize3;
            this.lblDateEnd.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Nina;
            this.lblDateEnd.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblDateEnd.TextImageSeparator = 0;
            this.lblDateEnd.Transparent = true;
            this.lblDateEnd.Visible = false;
            this.lblDateEnd.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            // 
            // lblTimeEnd
            // 
            this.lblTimeEnd.AllowScrolling = false;
            this.lblTimeEnd.AutosizeHeightToText = false;
            this.lblTimeEnd.AutoSizeToImage = false;
            this.lblTimeEnd.AutosizeWidthToText = false;
            this.lblTimeEnd.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblTimeEnd.DisplayStyle = ((ZTGraphicLib.Controls.ZTControlText.DisplayStyles)(3));
            this.lblTimeEnd.HexBackColor = "#00-00-00";
            this.lblTimeEnd.HexBorderColor = "#A0-A0-A0";
            this.lblTimeEnd.HexDisabledColor = "#C0-C0-C0";
            this.lblTimeEnd.HexForeColor = "#54-54-54";
            this.lblTimeEnd.Image = ((ZTGraphicLib.GraphicsObjects.ZTStoredImage)(0));
            this.lblTimeEnd.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblTimeEnd.ImageFromPathFile = "";
            this.lblTimeEnd.ImageNullColor = System.Drawing.Color.White;
            this.lblTimeEnd.Location = new System.Drawing.Point(253, 129);
            this.lblTimeEnd.Multiline = false;
            this.lblTimeEnd.Name = "lblTimeEnd";
            this.lblTimeEnd.Size = new System.Drawing.Size(75, 50);
            this.lblTimeEnd.TabIndex = 5;
            this.lblTimeEnd.Text = null;
            this.lblTimeEnd.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblTimeEnd.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FontSize3;
            this.lblTimeEnd.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Nina;
            this.lblTimeEnd.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblTimeEnd.TextImageSeparator = 0;
            this.lblTimeEnd.Transparent = true;
            this.lblTimeEnd.Visible = false;
            this.lblTimeEnd.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            // 
            // lblTimeStart
            // 
            this.lblTimeStart.AllowScrolling = false;
            this.lblTimeStart.AutosizeHeightToText = false;
            this.lblTimeStart.AutoSizeToImage = false;
            this.lblTimeStart.AutosizeWidthToText = false;
            this.lblTimeStart.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblTimeStart.DisplayStyle = ((ZTGraphicLib.Controls.ZTControlText.DisplayStyles)(3));
            this.lblTimeStart.HexBackColor = "#00-00-00";
            this.lblTimeStart.HexBorderColor = "#A0-A0-A0";
            this.lblTimeStart.HexDisabledColor = "#C0-C0-C0";
            this.lblTimeStart.HexForeColor = "#54-54-54";
            this.lblTimeStart.Image = ((ZTGraphicLib.GraphicsObjects.ZTStoredImage)(0));
            this.lblTimeStart.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblTimeStart.ImageFromPathFile = "";
            this.lblTimeStart.ImageNullColor = System.Drawing.Color.White;
            this.lblTimeStart.Location = new System.Drawing.Point(3, 129);
            this.lblTimeStart.Multiline = false;
            this.lblTimeStart.Name = "lblTimeStart";
            this.lblTimeStart.Size = new System.Drawing.Size(75, 50);
            this.lblTimeStart.TabIndex = 4;
            this.lblTimeStart.Text = null;
            this.lblTimeStart.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblTimeStart.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FontSize3;
            this.lblTimeStart.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Nina;
            this.lblTimeStart.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblTimeStart.TextImageSeparator = 0;
            this.lblTimeStart.Transparent = true;
            this.lblTimeStart.Visible = false;
            this.lblTimeStart.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            // 
            // dtpTimeStart
            // 
            this.dtpTimeStart.AllowScrolling = false;
            this.dtpTimeStart.AutosizeHeightToText = false;
            this.dtpTimeStart.AutoSizeToImage = false;
            this.dtpTimeStart.AutosizeWidthToText = false;
            this.dtpTimeStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtpTimeStart.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.dtpTimeStart.CurrentTime = System.TimeSpan.Parse("00:00:00");
            this.dtpTimeStart.DisplayStyle = ((ZTGraphicLib.Controls.ZTControlText.DisplayStyles)(1));
            this.dtpTimeStart.Format = IxmeTia.HostApplication.ZTTimeMaskedTextBox.TimeFormat.TimeMins;
            this.dtpTimeStart.HexBackColor = "#F3-F3-F3";
            this.dtpTimeStart.HexBorderColor = "#A0-A0-A0";
            this.dtpTimeStart.HexDisabledColor = "#C0-C0-C0";
            this.dtpTimeStart.HexForeColor = "#00-00-00";
            this.dtpTimeStart.Image = ((ZTGraphicLib.GraphicsObjects.ZTStoredImage)(0));
            this.dtpTimeStart.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.dtpTimeStart.ImageFromPathFile = "";
            this.dtpTimeStart.ImageNullColor = System.Drawing.Color.White;
            this.dtpTimeStart.Location = new System.Drawing.Point(3, 185);
            this.dtpTimeStart.Multiline = false;
            this.dtpTimeStart.Name = "dtpTimeStart";
            this.dtpTimeStart.Owner = null;
            this.dtpTimeStart.Size = new System.Drawing.Size(100, 50);
            this.dtpTimeStart.TabIndex = 6;
            this.dtpTimeStart.Text = "12:00 ";
            this.dtpTimeStart.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.dtpTimeStart.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FontSize5;
            this.dtpTimeStart.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.NinaB;
            this.dtpTimeStart.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.dtpTimeStart.TextImageSeparator = 0;
            this.dtpTimeStart.Transparent = false;
            this.dtpTimeStart.Visible = false;
            this.dtpTimeStart.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            this.dtpTimeStart.ValueChanged += dtpTimeStart_ValueChanged;
            // 
            // dtpTimeEnd
            // 
            this.dtpTimeEnd.AllowScrolling = false;
            this.dtpTimeEnd.AutosizeHeightToText = false;
            this.dtpTimeEnd.AutoSizeToImage = false;
            this.dtpTimeEnd.AutosizeWidthToText = false;
            this.dtpTimeEnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtpTimeEnd.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.dtpTimeEnd.CurrentTime = System.TimeSpan.Parse("00:00:00");
            this.dtpTimeEnd.DisplayStyle = ((ZTGraphicLib.Controls.ZTControlText.DisplayStyles)(1));
            this.dtpTimeEnd.Format = IxmeTia.HostApplication.ZTTimeMaskedTextBox.TimeFormat.TimeMins;
            this.dtpTimeEnd.HexBackColor = "#F3-F3-F3";
            this.dtpTimeEnd.HexBorderColor = "#A0-A0-A0";
            this.dtpTimeEnd.HexDisabledColor = "#C0-C0-C0";
            this.dtpTimeEnd.HexForeColor = "#00-00-00";
            this.dtpTimeEnd.Image = ((ZTGraphicLib.GraphicsObjects.ZTStoredImage)(0));
            this.dtpTimeEnd.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.dtpTimeEnd.ImageFromPathFile = "";
            this.dtpTimeEnd.ImageNullColor = System.Drawing.Color.White;
            this.dtpTimeEnd.Location = new System.Drawing.Point(253, 185);
            this.dtpTimeEnd.Multiline = false;
            this.dtpTimeEnd.Name = "dtpTimeEnd";
            this.dtpTimeEnd.Owner = null;
            this.dtpTimeEnd.Size = new System.Drawing.Size(100, 50);
            this.dtpTimeEnd.TabIndex = 7;
            this.dtpTimeEnd.Text = "12:00 ";
            this.dtpTimeEnd.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.dtpTimeEnd.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FontSize5;
            this.dtpTimeEnd.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.NinaB;
            this.dtpTimeEnd.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.dtpTimeEnd.TextImageSeparator = 0;
            this.dtpTimeEnd.Transparent = false;
            this.dtpTimeEnd.Visible = false;
            this.dtpTimeEnd.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            this.dtpTimeEnd.ValueChanged += dtpTimeEnd_ValueChanged;
            // 
            // lblQuantity
            // 
            this.lblQuantity.AllowScrolling = false;
            this.lblQuantity.AutosizeHeightToText = false;
            this.lblQuantity.AutoSizeToImage = false;
            this.lblQuantity.AutosizeWidthToText = false;
            this.lblQuantity.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblQuantity.DisplayStyle = ((ZTGraphicLib.Controls.ZTControlText.DisplayStyles)(3));
            this.lblQuantity.HexBackColor = "#00-00-00";
            this.lblQuantity.HexBorderColor = "#A0-A0-A0";
            this.lblQuantity.HexDisabledColor = "#C0-C0-C0";
            this.lblQuantity.HexForeColor = "#54-54-54";
            this.lblQuantity.Image = ((ZTGraphicLib.GraphicsObjects.ZTStoredImage)(0));
            this.lblQuantity.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblQuantity.ImageFromPathFile = "";
            this.lblQuantity.ImageNullColor = System.Drawing.Color.White;
            this.lblQuantity.Location = new System.Drawing.Point(3, 259);
            this.lblQuantity.Multiline = false;
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(75, 50);
            this.lblQuantity.TabIndex = 8;
            this.lblQuantity.Text = null;
            this.lblQuantity.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblQuantity.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FontSize3;
            this.lblQuantity.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Nina;
            this.lblQuantity.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblQuantity.TextImageSeparator = 0;
            this.lblQuantity.Transparent = true;
            this.lblQuantity.Visible = false;
            this.lblQuantity.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            // 
            // dtpHoursQuantity
            // 
            this.dtpHoursQuantity.AllowScrolling = false;
            this.dtpHoursQuantity.AutosizeHeightToText = false;
            this.dtpHoursQuantity.AutoSizeToImage = false;
            this.dtpHoursQuantity.AutosizeWidthToText = false;
            this.dtpHoursQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtpHoursQuantity.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.dtpHoursQuantity.CurrentTime = System.TimeSpan.Parse("00:00:00");
            this.dtpHoursQuantity.DisplayStyle = ((ZTGraphicLib.Controls.ZTControlText.DisplayStyles)(1));
            this.dtpHoursQuantity.Format = IxmeTia.HostApplication.ZTTimeMaskedTextBox.TimeFormat.TimeMins;
            this.dtpHoursQuantity.HexBackColor = "#F3-F3-F3";
            this.dtpHoursQuantity.HexBorderColor = "#A0-A0-A0";
            this.dtpHoursQuantity.HexDisabledColor = "#C0-C0-C0";
            this.dtpHoursQuantity.HexForeColor = "#00-00-00";
            this.dtpHoursQuantity.Image = ((ZTGraphicLib.GraphicsObjects.ZTStoredImage)(0));
            this.dtpHoursQuantity.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.dtpHoursQuantity.ImageFromPathFile = "";
            this.dtpHoursQuantity.ImageNullColor = System.Drawing.Color.White;
            this.dtpHoursQuantity.Location = new System.Drawing.Point(84, 259);
            this.dtpHoursQuantity.Multiline = false;
            this.dtpHoursQuantity.Name = "dtpHoursQuantity";
            this.dtpHoursQuantity.Owner = null;
            this.dtpHoursQuantity.Size = new System.Drawing.Size(100, 50);
            this.dtpHoursQuantity.TabIndex = 9;
            this.dtpHoursQuantity.Text = "12:00 ";
            this.dtpHoursQuantity.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.dtpHoursQuantity.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FontSize5;
            this.dtpHoursQuantity.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.NinaB;
            this.dtpHoursQuantity.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.dtpHoursQuantity.TextImageSeparator = 0;
            this.dtpHoursQuantity.Transparent = false;
            this.dtpHoursQuantity.Visible = false;
            this.dtpHoursQuantity.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            // 
            // dtpEventQuantity
            //             
            this.dtpEventQuantity.AutoDeployKeyboardType = CommonUtilities.OS.SipType.Numeric;
            this.dtpEventQuantity.HexBackColor = "#F3-F3-F3";
            this.dtpEventQuantity.HexDisabledBackColor = "#C0-C0-C0";
            this.dtpEventQuantity.HexForeColor = "#00-00-00";
            this.dtpEventQuantity.HexNotValidatedColor = "#FF-00-00";
            this.dtpEventQuantity.Location = new System.Drawing.Point(201, 259);
            this.dtpEventQuantity.Name = "dtpEventQuantity";
            this.dtpEventQuantity.Size = new System.Drawing.Size(100, 39);
            this.dtpEventQuantity.TabIndex = 10;
            this.dtpEventQuantity.Text = "0.00";
            this.dtpEventQuantity.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.FontSize5;
            this.dtpEventQuantity.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.NinaB;
            this.dtpEventQuantity.UseRegexAsMask = true;
            this.dtpEventQuantity.ValidationRegularExpression = "^([0-9]{0,6})((\\.|\\,)[0-9]{0,2})?$";
            this.dtpEventQuantity.Visible = false;
            this.dtpEventQuantity.KeyDown += dtpEventQuantity_KeyDown;
            // 
            // HRWPeriodDataBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.dtpEventQuantity);
            this.Controls.Add(this.dtpHoursQuantity);
            this.Controls.Add(this.lblQuantity);
            this.Controls.Add(this.dtpTimeEnd);
            this.Controls.Add(this.dtpTimeStart);
            this.Controls.Add(this.lblTimeEnd);
            this.Controls.Add(this.lblTimeStart);
            this.Controls.Add(this.lblDateEnd);
            this.Controls.Add(this.lblDateStart);
            this.Controls.Add(this.dtpDateEnd);
            this.Controls.Add(this.dtpDateStart);
            this.Name = "HRWPeriodDataBlock";
            this.Size = new System.Drawing.Size(457, 317);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
