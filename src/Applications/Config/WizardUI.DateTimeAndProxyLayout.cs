/*
 * Builds the wizard layout: it creates all panels and their controls, suspends layout on them,
 * wires the header buttons, and configures the date-time and proxy panels before calling four
 * further setup parts.
 */
using System;
using System.Windows.Forms;
using CommonUtilities.OS;
using ZTGraphicLib.Controls;
using System.Resources;
using IxmeTia.HostApplication;
using ZTGraphicLib.GraphicsObjects;
using System.Drawing;
using ZTConfiguration;
using ZTTransactions.Messages;

namespace IxmeTia.Applications.Config
{
    /// <summary>
    /// Class WizardUI provides a way for the user to configure the time of the machine, proxy to access Internet and DNS parameter.
    /// </summary>
    public partial class WizardUI : ZTBaseWindow
    {
        /// <summary>
        /// Every control is constructed at the top of this method, so the Part2 to Part5 calls at
        /// the end run only after all fields hold instances.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlDateTime = new ZTGraphicLib.Controls.ZTUserControlBase();
            this.txtCurrentTime = new ZTGraphicLib.Controls.ZTControlText();
            this.txtCurrentDate = new ZTGraphicLib.Controls.ZTControlText();
            this.lblCurrTime = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.lblCurrDate = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.lblAutoDST = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.chkAutoDST = new ZTGraphicLib.Controls.ZTCheckBox();
            this.dtpTime = new ZTGraphicLib.Controls.ZTDateTimePicker();
            this.dtpDate = new ZTGraphicLib.Controls.ZTDateTimePicker();
            this.lblTime = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.lblDate = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.lblTimeZone = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.cmbTimeZone = new ZTGraphicLib.Controls.ZTComboBox();
            this.pnlProxy = new ZTGraphicLib.Controls.ZTUserControlBase();
            this.lblBypassOnLocal = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.chkBypassOnLocal = new ZTGraphicLib.Controls.ZTCheckBox();
            this.txtProxyPassword = new ZTGraphicLib.Controls.ZTValidationTextBox();
            this.txtProxyUser = new ZTGraphicLib.Controls.ZTValidationTextBox();
            this.txtProxyPort = new ZTGraphicLib.Controls.ZTValidationTextBox();
            this.txtProxyAddress = new ZTGraphicLib.Controls.ZTValidationTextBox();
            this.lblProxyPassword = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.lblProxyUser = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.lblProxyPort = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.lblProxyAddress = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.lblUseProxy = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.chkUseProxy = new ZTGraphicLib.Controls.ZTCheckBox();
            this.pnlNetwork = new ZTGraphicLib.Controls.ZTUserControlBase();
            this.txtDnsSuffix = new ZTGraphicLib.Controls.ZTValidationTextBox();
            this.txtSecondaryDns = new ZTGraphicLib.Controls.ZTValidationTextBox();
            this.txtPrimaryDns = new ZTGraphicLib.Controls.ZTValidationTextBox();
            this.lblPrimaryDNS = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.lblSecondaryDNS = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.lblDNSSuffix = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.lblMac = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.txtMacAddress = new ZTGraphicLib.Controls.ZTControlText();
            this.lblCurr = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.txtCurrentIp = new ZTGraphicLib.Controls.ZTControlText();
            this.txtGateway = new ZTGraphicLib.Controls.ZTValidationTextBox();
            this.txtSubnetMask = new ZTGraphicLib.Controls.ZTValidationTextBox();
            this.txtIpAddress = new ZTGraphicLib.Controls.ZTValidationTextBox();
            this.lblGateway = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.lblSubnetMask = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.lblIPAddress = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.lblDhcp = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.chkDhcp = new ZTGraphicLib.Controls.ZTCheckBox();
            this.pnlSystem = new ZTGraphicLib.Controls.ZTUserControlBase();
            this.lblBadgeFilter = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.cmbBadgeFilter = new ZTGraphicLib.Controls.ZTComboBox();
            this.txtIdSystem = new ZTGraphicLib.Controls.ZTValidationTextBox();
            this.lblIdSystem = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.txtTerminalName = new ZTGraphicLib.Controls.ZTValidationTextBox();
            this.lblTerminalName = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.lblBypassCertificateCheck = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.chkBypassCertificateCheck = new ZTGraphicLib.Controls.ZTCheckBox();
            this.lblReaderDir = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.cmbReaderMode = new ZTGraphicLib.Controls.ZTComboBox();
            this.lblReaderTech = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.cmbReaderTech = new ZTGraphicLib.Controls.ZTComboBox();
            this.lblLanguage = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.cmbLanguage = new ZTGraphicLib.Controls.ZTComboBox();
            this.lblBrightness = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.cmbBrightness = new ZTGraphicLib.Controls.ZTComboBox();
            this.lblVolume = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.cmbVolume = new ZTGraphicLib.Controls.ZTComboBox();
            this.pnlHRPortal = new ZTGraphicLib.Controls.ZTUserControlBase();
            this.lblSPCompanyHRPortal = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.txtSPCompanyHRPortal = new ZTGraphicLib.Controls.ZTValidationTextBox();
            this.chkHRPortalEnabled = new ZTGraphicLib.Controls.ZTCheckBox();
            this.lblRegistrationResult = new ZTGraphicLib.Controls.ZTControlText();
            this.lblConnectionTestResultHRPortal = new ZTGraphicLib.Controls.ZTControlText();
            this.btnRegistration = new ZTGraphicLib.Controls.ZTControlText();
            this.btnConnectionTestHRPortal = new ZTGraphicLib.Controls.ZTControlText();
            this.txtMasterUrlHRPortal = new ZTGraphicLib.Controls.ZTValidationTextBox();
            this.lblMasterUrlHRPortal = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.lblHRPortalEnabled = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.leftArrowImage = new ZTGraphicLib.Controls.ZTControlText();
            this.rightArrowImage = new ZTGraphicLib.Controls.ZTControlText();
            this.pnlZGate = new ZTGraphicLib.Controls.ZTUserControlBase();
            this.chkZGateEnabled = new ZTGraphicLib.Controls.ZTCheckBox();
            this.lblConnectionTestResultZGate = new ZTGraphicLib.Controls.ZTControlText();
            this.btnConnectionTestZGate = new ZTGraphicLib.Controls.ZTControlText();
            this.txtMasterUrlZGate = new ZTGraphicLib.Controls.ZTValidationTextBox();
            this.lblMasterUrlZGate = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.lblZGateEnabled = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.pnlGPRS = new ZTGraphicLib.Controls.ZTUserControlBase();
            this.lblConnectionStatus = new ZTGraphicLib.Controls.ZTControlText();
            this.btnDial = new ZTGraphicLib.Controls.ZTControlText();
            this.cmbGprsEntry = new ZTGraphicLib.Controls.ZTComboBox();
            this.lblGprsEntry = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.pnlDNS = new ZTGraphicLib.Controls.ZTUserControlBase();
            this.txtDnsSuffixPnlDNS = new ZTGraphicLib.Controls.ZTValidationTextBox();
            this.txtSecondaryDnsPnlDNS = new ZTGraphicLib.Controls.ZTValidationTextBox();
            this.txtPrimaryDnsPnlDNS = new ZTGraphicLib.Controls.ZTValidationTextBox();
            this.lblSecondaryDnsPnlDNS = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.lblPrimaryDnsPnlDNS = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.lblDNSSuffixPnlDNS = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.pnlDevice = new ZTGraphicLib.Controls.ZTUserControlBase();
            this.lblReaderDirDevice = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.cmbReaderModeDevice = new ZTGraphicLib.Controls.ZTComboBox();
            this.cmbReaderTechDevice = new ZTGraphicLib.Controls.ZTComboBox();
            this.lblReaderTechDevice = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.cmbBrightnessDevice = new ZTGraphicLib.Controls.ZTComboBox();
            this.lblBrightnessDevice = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.cmbVolumeDevice = new ZTGraphicLib.Controls.ZTComboBox();
            this.lblVolumeDevice = new ZTGraphicLib.Controls.ZTLocalizedLabel();
            this.headerCtrl.SuspendLayout();
            this.pnlDateTime.SuspendLayout();
            this.pnlDevice.SuspendLayout();
            this.pnlProxy.SuspendLayout();
            this.pnlNetwork.SuspendLayout();
            this.pnlSystem.SuspendLayout();
            this.pnlHRPortal.SuspendLayout();
            this.pnlZGate.SuspendLayout();
            this.pnlGPRS.SuspendLayout();
            this.pnlDNS.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHeaderDx2
            // 
            this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
            // 
            // btnHeaderDx1
            // 
            this.btnHeaderDx1.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.LeftArrow;
            this.btnHeaderDx1.Visible = true;
            this.btnHeaderDx1.Click += new System.EventHandler(this.btnHeaderDx1_Click);
            // 
            // lblWindowTitle
            // 
            this.lblWindowTitle.HexForeColor = "#54-54-54";
            this.lblWindowTitle.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.bigger;
            this.lblWindowTitle.Visible = true;
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F);
            // 
            // pnlDateTime
            // 
            this.pnlDateTime.AllowScrolling = false;
            this.pnlDateTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.pnlDateTime.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.pnlDateTime.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.pnlDateTime.Controls.Add(this.txtCurrentTime);
            this.pnlDateTime.Controls.Add(this.txtCurrentDate);
            this.pnlDateTime.Controls.Add(this.lblCurrTime);
            this.pnlDateTime.Controls.Add(this.lblCurrDate);
            this.pnlDateTime.Controls.Add(this.lblAutoDST);
            this.pnlDateTime.Controls.Add(this.chkAutoDST);
            this.pnlDateTime.Controls.Add(this.dtpTime);
            this.pnlDateTime.Controls.Add(this.dtpDate);
            this.pnlDateTime.Controls.Add(this.lblTime);
            this.pnlDateTime.Controls.Add(this.lblDate);
            this.pnlDateTime.Controls.Add(this.lblTimeZone);
            this.pnlDateTime.Controls.Add(this.cmbTimeZone);
            this.pnlDateTime.HexBackColor = "#F3-F3-F3";
            this.pnlDateTime.HexBorderColor = "#A0-A0-A0";
            this.pnlDateTime.Location = new System.Drawing.Point(3, 150);
            this.pnlDateTime.Name = "pnlDateTime";
            this.pnlDateTime.Size = new System.Drawing.Size(474, 440);
            this.pnlDateTime.TabIndex = 1;
            this.pnlDateTime.Transparent = true;
            // 
            // txtCurrentTime
            // 
            this.txtCurrentTime.AllowScrolling = false;
            this.txtCurrentTime.AutosizeHeightToText = false;
            this.txtCurrentTime.AutoSizeToImage = false;
            this.txtCurrentTime.AutosizeWidthToText = false;
            this.txtCurrentTime.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.txtCurrentTime.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.DisplayText;
            this.txtCurrentTime.HexBackColor = "#C0-C0-C0";
            this.txtCurrentTime.HexBorderColor = "#A0-A0-A0";
            this.txtCurrentTime.HexDisabledColor = "#C0-C0-C0";
            this.txtCurrentTime.HexForeColor = "#54-54-54";
            this.txtCurrentTime.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.txtCurrentTime.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.txtCurrentTime.ImageFromPathFile = "";
            this.txtCurrentTime.ImageNullColor = System.Drawing.Color.White;
            this.txtCurrentTime.Location = new System.Drawing.Point(215, 50);
            this.txtCurrentTime.Multiline = false;
            this.txtCurrentTime.Name = "txtCurrentTime";
            this.txtCurrentTime.Size = new System.Drawing.Size(254, 31);
            this.txtCurrentTime.TabIndex = 22;
            this.txtCurrentTime.Text = "HH:mm:ss";
            this.txtCurrentTime.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.txtCurrentTime.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.big;
            this.txtCurrentTime.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.txtCurrentTime.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.txtCurrentTime.TextImageSeparator = 0;
            this.txtCurrentTime.Transparent = true;
            this.txtCurrentTime.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // txtCurrentDate
            // 
            this.txtCurrentDate.AllowScrolling = false;
            this.txtCurrentDate.AutosizeHeightToText = false;
            this.txtCurrentDate.AutoSizeToImage = false;
            this.txtCurrentDate.AutosizeWidthToText = false;
            this.txtCurrentDate.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.txtCurrentDate.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.DisplayText;
            this.txtCurrentDate.HexBackColor = "#C0-C0-C0";
            this.txtCurrentDate.HexBorderColor = "#A0-A0-A0";
            this.txtCurrentDate.HexDisabledColor = "#C0-C0-C0";
            this.txtCurrentDate.HexForeColor = "#54-54-54";
            this.txtCurrentDate.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.txtCurrentDate.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.txtCurrentDate.ImageFromPathFile = "";
            this.txtCurrentDate.ImageNullColor = System.Drawing.Color.White;
            this.txtCurrentDate.Location = new System.Drawing.Point(215, 8);
            this.txtCurrentDate.Multiline = false;
            this.txtCurrentDate.Name = "txtCurrentDate";
            this.txtCurrentDate.Size = new System.Drawing.Size(254, 31);
            this.txtCurrentDate.TabIndex = 21;
            this.txtCurrentDate.Text = "dd/MM/yyyy";
            this.txtCurrentDate.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.txtCurrentDate.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.big;
            this.txtCurrentDate.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.txtCurrentDate.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.txtCurrentDate.TextImageSeparator = 0;
            this.txtCurrentDate.Transparent = true;
            this.txtCurrentDate.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // lblCurrTime
            // 
            this.lblCurrTime.AllowScrolling = false;
            this.lblCurrTime.AutosizeHeightToText = false;
            this.lblCurrTime.AutoSizeToImage = false;
            this.lblCurrTime.AutosizeWidthToText = false;
            this.lblCurrTime.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblCurrTime.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.DisplayText;
            this.lblCurrTime.HexBackColor = "#C0-C0-C0";
            this.lblCurrTime.HexBorderColor = "#A0-A0-A0";
            this.lblCurrTime.HexDisabledColor = "#C0-C0-C0";
            this.lblCurrTime.HexForeColor = "#54-54-54";
            this.lblCurrTime.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblCurrTime.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblCurrTime.ImageFromPathFile = "";
            this.lblCurrTime.ImageNullColor = System.Drawing.Color.White;
            this.lblCurrTime.Location = new System.Drawing.Point(4, 50);
            this.lblCurrTime.Multiline = false;
            this.lblCurrTime.Name = "lblCurrTime";
            this.lblCurrTime.Size = new System.Drawing.Size(205, 31);
            this.lblCurrTime.StringKey = "CurrentTime";
            this.lblCurrTime.StringSection = "Configuration";
            this.lblCurrTime.TabIndex = 20;
            this.lblCurrTime.Text = "Current Time";
            this.lblCurrTime.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblCurrTime.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.big;
            this.lblCurrTime.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.lblCurrTime.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblCurrTime.TextImageSeparator = 0;
            this.lblCurrTime.Transparent = true;
            this.lblCurrTime.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // lblCurrDate
            // 
            this.lblCurrDate.AllowScrolling = false;
            this.lblCurrDate.AutosizeHeightToText = false;
            this.lblCurrDate.AutoSizeToImage = false;
            this.lblCurrDate.AutosizeWidthToText = false;
            this.lblCurrDate.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblCurrDate.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.DisplayText;
            this.lblCurrDate.HexBackColor = "#C0-C0-C0";
            this.lblCurrDate.HexBorderColor = "#A0-A0-A0";
            this.lblCurrDate.HexDisabledColor = "#C0-C0-C0";
            this.lblCurrDate.HexForeColor = "#54-54-54";
            this.lblCurrDate.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblCurrDate.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblCurrDate.ImageFromPathFile = "";
            this.lblCurrDate.ImageNullColor = System.Drawing.Color.White;
            this.lblCurrDate.Location = new System.Drawing.Point(4, 8);
            this.lblCurrDate.Multiline = false;
            this.lblCurrDate.Name = "lblCurrDate";
            this.lblCurrDate.Size = new System.Drawing.Size(205, 31);
            this.lblCurrDate.StringKey = "CurrentDate";
            this.lblCurrDate.StringSection = "Configuration";
            this.lblCurrDate.TabIndex = 19;
            this.lblCurrDate.Text = "Current Date";
            this.lblCurrDate.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblCurrDate.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.big;
            this.lblCurrDate.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.lblCurrDate.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblCurrDate.TextImageSeparator = 0;
            this.lblCurrDate.Transparent = true;
            this.lblCurrDate.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // lblAutoDST
            // 
            this.lblAutoDST.AllowScrolling = false;
            this.lblAutoDST.AutosizeHeightToText = false;
            this.lblAutoDST.AutoSizeToImage = false;
            this.lblAutoDST.AutosizeWidthToText = false;
            this.lblAutoDST.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblAutoDST.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.DisplayText;
            this.lblAutoDST.HexBackColor = "#F3-F3-F3";
            this.lblAutoDST.HexBorderColor = "#A0-A0-A0";
            this.lblAutoDST.HexDisabledColor = "#C0-C0-C0";
            this.lblAutoDST.HexForeColor = "#54-54-54";
            this.lblAutoDST.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblAutoDST.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblAutoDST.ImageFromPathFile = "";
            this.lblAutoDST.ImageNullColor = System.Drawing.Color.White;
            this.lblAutoDST.Location = new System.Drawing.Point(4, 292);
            this.lblAutoDST.Multiline = false;
            this.lblAutoDST.Name = "lblAutoDST";
            this.lblAutoDST.Size = new System.Drawing.Size(158, 31);
            this.lblAutoDST.StringKey = "AutoDST";
            this.lblAutoDST.StringSection = "Configuration";
            this.lblAutoDST.TabIndex = 18;
            this.lblAutoDST.Text = "Auto DST";
            this.lblAutoDST.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblAutoDST.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.big;
            this.lblAutoDST.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.lblAutoDST.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblAutoDST.TextImageSeparator = 0;
            this.lblAutoDST.Transparent = true;
            this.lblAutoDST.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // chkAutoDST
            // 
            this.chkAutoDST.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.chkAutoDST.Checked = true;
            this.chkAutoDST.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoDST.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.chkAutoDST.ForeColor = System.Drawing.Color.DimGray;
            this.chkAutoDST.Location = new System.Drawing.Point(168, 292);
            this.chkAutoDST.Name = "chkAutoDST";
            this.chkAutoDST.Size = new System.Drawing.Size(301, 30);
            this.chkAutoDST.TabIndex = 17;
            // 
            // dtpTime
            // 
            this.dtpTime.AutoDeployKeyboardType = CommonUtilities.OS.SipType.OskUSCulture;
            this.dtpTime.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.dtpTime.CustomFormat = "HH:mm:ss";
            this.dtpTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.dtpTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime.Location = new System.Drawing.Point(168, 192);
            this.dtpTime.Name = "dtpTime";
            this.dtpTime.ShowUpDown = true;
            this.dtpTime.Size = new System.Drawing.Size(301, 29);
            this.dtpTime.TabIndex = 15;
            // 
            // dtpDate
            // 
            this.dtpDate.AutoDeployKeyboardType = CommonUtilities.OS.SipType.OskUSCulture;
            this.dtpDate.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.dtpDate.CustomFormat = "MM/dd/yyyy";
            this.dtpDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.Location = new System.Drawing.Point(168, 145);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(301, 29);
            this.dtpDate.TabIndex = 14;
            // 
            // lblTime
            // 
            this.lblTime.AllowScrolling = false;
            this.lblTime.AutosizeHeightToText = false;
            this.lblTime.AutoSizeToImage = false;
            this.lblTime.AutosizeWidthToText = false;
            this.lblTime.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblTime.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.DisplayText;
            this.lblTime.HexBackColor = "#C0-C0-C0";
            this.lblTime.HexBorderColor = "#A0-A0-A0";
            this.lblTime.HexDisabledColor = "#C0-C0-C0";
            this.lblTime.HexForeColor = "#54-54-54";
            this.lblTime.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblTime.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblTime.ImageFromPathFile = "";
            this.lblTime.ImageNullColor = System.Drawing.Color.White;
            this.lblTime.Location = new System.Drawing.Point(4, 192);
            this.lblTime.Multiline = false;
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(158, 31);
            this.lblTime.StringKey = "Time";
            this.lblTime.StringSection = "Configuration";
            this.lblTime.TabIndex = 13;
            this.lblTime.Text = "Time";
            this.lblTime.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblTime.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.big;
            this.lblTime.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.lblTime.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblTime.TextImageSeparator = 0;
            this.lblTime.Transparent = true;
            this.lblTime.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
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
            this.lblDate.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.DisplayText;
            this.lblDate.HexBackColor = "#C0-C0-C0";
            this.lblDate.HexBorderColor = "#A0-A0-A0";
            this.lblDate.HexDisabledColor = "#C0-C0-C0";
            this.lblDate.HexForeColor = "#54-54-54";
            this.lblDate.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblDate.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDate.ImageFromPathFile = "";
            this.lblDate.ImageNullColor = System.Drawing.Color.White;
            this.lblDate.Location = new System.Drawing.Point(4, 145);
            this.lblDate.Multiline = false;
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(158, 31);
            this.lblDate.StringKey = "Date";
            this.lblDate.StringSection = "Configuration";
            this.lblDate.TabIndex = 12;
            this.lblDate.Text = "Date";
            this.lblDate.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDate.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.big;
            this.lblDate.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.lblDate.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblDate.TextImageSeparator = 0;
            this.lblDate.Transparent = true;
            this.lblDate.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // lblTimeZone
            // 
            this.lblTimeZone.AllowScrolling = false;
            this.lblTimeZone.AutosizeHeightToText = false;
            this.lblTimeZone.AutoSizeToImage = false;
            this.lblTimeZone.AutosizeWidthToText = false;
            this.lblTimeZone.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblTimeZone.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.DisplayText;
            this.lblTimeZone.HexBackColor = "#F3-F3-F3";
            this.lblTimeZone.HexBorderColor = "#A0-A0-A0";
            this.lblTimeZone.HexDisabledColor = "#C0-C0-C0";
            this.lblTimeZone.HexForeColor = "#54-54-54";
            this.lblTimeZone.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblTimeZone.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblTimeZone.ImageFromPathFile = "";
            this.lblTimeZone.ImageNullColor = System.Drawing.Color.White;
            this.lblTimeZone.Location = new System.Drawing.Point(4, 241);
            this.lblTimeZone.Multiline = false;
            this.lblTimeZone.Name = "lblTimeZone";
            this.lblTimeZone.Size = new System.Drawing.Size(158, 31);
            this.lblTimeZone.StringKey = "TimeZone";
            this.lblTimeZone.StringSection = "Configuration";
            this.lblTimeZone.TabIndex = 11;
            this.lblTimeZone.Text = "Time Zone";
            this.lblTimeZone.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblTimeZone.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.big;
            this.lblTimeZone.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.lblTimeZone.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblTimeZone.TextImageSeparator = 0;
            this.lblTimeZone.Transparent = true;
            this.lblTimeZone.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // cmbTimeZone
            // 
            this.cmbTimeZone.Location = new System.Drawing.Point(168, 241);
            this.cmbTimeZone.Name = "cmbTimeZone";
            this.cmbTimeZone.Size = new System.Drawing.Size(301, 28);
            this.cmbTimeZone.TabIndex = 10;
            this.cmbTimeZone.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.medium;
            this.cmbTimeZone.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            // 
            // pnlProxy
            // 
            this.pnlProxy.AllowScrolling = false;
            this.pnlProxy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.pnlProxy.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.pnlProxy.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.pnlProxy.Controls.Add(this.lblBypassOnLocal);
            this.pnlProxy.Controls.Add(this.chkBypassOnLocal);
            this.pnlProxy.Controls.Add(this.txtProxyPassword);
            this.pnlProxy.Controls.Add(this.txtProxyUser);
            this.pnlProxy.Controls.Add(this.txtProxyPort);
            this.pnlProxy.Controls.Add(this.txtProxyAddress);
            this.pnlProxy.Controls.Add(this.lblProxyPassword);
            this.pnlProxy.Controls.Add(this.lblProxyUser);
            this.pnlProxy.Controls.Add(this.lblProxyPort);
            this.pnlProxy.Controls.Add(this.lblProxyAddress);
            this.pnlProxy.Controls.Add(this.lblUseProxy);
            this.pnlProxy.Controls.Add(this.chkUseProxy);
            this.pnlProxy.HexBackColor = "#F3-F3-F3";
            this.pnlProxy.HexBorderColor = "#A0-A0-A0";
            this.pnlProxy.Location = new System.Drawing.Point(3, 150);
            this.pnlProxy.Name = "pnlProxy";
            this.pnlProxy.Size = new System.Drawing.Size(474, 440);
            this.pnlProxy.TabIndex = 2;
            this.pnlProxy.Transparent = true;
            // 
            // lblBypassOnLocal
            // 
            this.lblBypassOnLocal.AllowScrolling = false;
            this.lblBypassOnLocal.AutosizeHeightToText = false;
            this.lblBypassOnLocal.AutoSizeToImage = false;
            this.lblBypassOnLocal.AutosizeWidthToText = false;
            this.lblBypassOnLocal.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblBypassOnLocal.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.DisplayText;
            this.lblBypassOnLocal.HexBackColor = "#F3-F3-F3";
            this.lblBypassOnLocal.HexBorderColor = "#A0-A0-A0";
            this.lblBypassOnLocal.HexDisabledColor = "#C0-C0-C0";
            this.lblBypassOnLocal.HexForeColor = "#54-54-54";
            this.lblBypassOnLocal.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblBypassOnLocal.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblBypassOnLocal.ImageFromPathFile = "";
            this.lblBypassOnLocal.ImageNullColor = System.Drawing.Color.White;
            this.lblBypassOnLocal.Location = new System.Drawing.Point(4, 314);
            this.lblBypassOnLocal.Multiline = false;
            this.lblBypassOnLocal.Name = "lblBypassOnLocal";
            this.lblBypassOnLocal.Size = new System.Drawing.Size(195, 31);
            this.lblBypassOnLocal.StringKey = "BypassOnLocal";
            this.lblBypassOnLocal.StringSection = "Configuration";
            this.lblBypassOnLocal.TabIndex = 41;
            this.lblBypassOnLocal.Text = "Bypass On Local";
            this.lblBypassOnLocal.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblBypassOnLocal.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.big;
            this.lblBypassOnLocal.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.lblBypassOnLocal.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblBypassOnLocal.TextImageSeparator = 0;
            this.lblBypassOnLocal.Transparent = true;
            this.lblBypassOnLocal.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // chkBypassOnLocal
            // 
            this.chkBypassOnLocal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.chkBypassOnLocal.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.chkBypassOnLocal.ForeColor = System.Drawing.Color.DimGray;
            this.chkBypassOnLocal.Location = new System.Drawing.Point(215, 314);
            this.chkBypassOnLocal.Name = "chkBypassOnLocal";
            this.chkBypassOnLocal.Size = new System.Drawing.Size(254, 30);
            this.chkBypassOnLocal.TabIndex = 40;
            // 
            // txtProxyPassword
            // 
            this.txtProxyPassword.AutoDeployKeyboardType = CommonUtilities.OS.SipType.OskUSPassword;
            this.txtProxyPassword.HexBackColor = "#FF-FF-FF";
            this.txtProxyPassword.HexDisabledBackColor = "#DD-DD-DD";
            this.txtProxyPassword.HexForeColor = "#54-54-54";
            this.txtProxyPassword.HexNotValidatedColor = "#FF-00-00";
            this.txtProxyPassword.Location = new System.Drawing.Point(215, 279);
            this.txtProxyPassword.Name = "txtProxyPassword";
            this.txtProxyPassword.PasswordChar = '*';
            this.txtProxyPassword.Size = new System.Drawing.Size(254, 28);
            this.txtProxyPassword.TabIndex = 39;
            this.txtProxyPassword.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.medium;
            this.txtProxyPassword.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.txtProxyPassword.ValidationRegularExpression = ".*";
            // 
            // txtProxyUser
            // 
            this.txtProxyUser.AutoDeployKeyboardType = CommonUtilities.OS.SipType.OskUSPassword;
            this.txtProxyUser.HexBackColor = "#FF-FF-FF";
            this.txtProxyUser.HexDisabledBackColor = "#DD-DD-DD";
            this.txtProxyUser.HexForeColor = "#54-54-54";
            this.txtProxyUser.HexNotValidatedColor = "#FF-00-00";
            this.txtProxyUser.Location = new System.Drawing.Point(215, 242);
            this.txtProxyUser.Name = "txtProxyUser";
            this.txtProxyUser.Size = new System.Drawing.Size(254, 28);
            this.txtProxyUser.TabIndex = 38;
            this.txtProxyUser.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.medium;
            this.txtProxyUser.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.txtProxyUser.ValidationRegularExpression = ".*";
            // 
            // txtProxyPort
            // 
            this.txtProxyPort.AutoDeployKeyboardType = CommonUtilities.OS.SipType.OskUSCulture;
            this.txtProxyPort.HexBackColor = "#FF-FF-FF";
            this.txtProxyPort.HexDisabledBackColor = "#DD-DD-DD";
            this.txtProxyPort.HexForeColor = "#54-54-54";
            this.txtProxyPort.HexNotValidatedColor = "#FF-00-00";
            this.txtProxyPort.Location = new System.Drawing.Point(215, 205);
            this.txtProxyPort.Name = "txtProxyPort";
            this.txtProxyPort.Size = new System.Drawing.Size(254, 28);
            this.txtProxyPort.TabIndex = 37;
            this.txtProxyPort.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.medium;
            this.txtProxyPort.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.txtProxyPort.ValidationRegularExpression = ".*";
            // 
            // txtProxyAddress
            // 
            this.txtProxyAddress.AutoDeployKeyboardType = CommonUtilities.OS.SipType.OskUSPassword;
            this.txtProxyAddress.HexBackColor = "#FF-FF-FF";
            this.txtProxyAddress.HexDisabledBackColor = "#DD-DD-DD";
            this.txtProxyAddress.HexForeColor = "#54-54-54";
            this.txtProxyAddress.HexNotValidatedColor = "#FF-00-00";
            this.txtProxyAddress.Location = new System.Drawing.Point(215, 167);
            this.txtProxyAddress.Name = "txtProxyAddress";
            this.txtProxyAddress.Size = new System.Drawing.Size(254, 28);
            this.txtProxyAddress.TabIndex = 36;
            this.txtProxyAddress.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.medium;
            this.txtProxyAddress.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.txtProxyAddress.ValidationRegularExpression = ".*";
            // 
            // lblProxyPassword
            // 
            this.lblProxyPassword.AllowScrolling = false;
            this.lblProxyPassword.AutosizeHeightToText = false;
            this.lblProxyPassword.AutoSizeToImage = false;
            this.lblProxyPassword.AutosizeWidthToText = false;
            this.lblProxyPassword.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblProxyPassword.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.DisplayText;
            this.lblProxyPassword.HexBackColor = "#F3-F3-F3";
            this.lblProxyPassword.HexBorderColor = "#A0-A0-A0";
            this.lblProxyPassword.HexDisabledColor = "#C0-C0-C0";
            this.lblProxyPassword.HexForeColor = "#54-54-54";
            this.lblProxyPassword.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblProxyPassword.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblProxyPassword.ImageFromPathFile = "";
            this.lblProxyPassword.ImageNullColor = System.Drawing.Color.White;
            this.lblProxyPassword.Location = new System.Drawing.Point(4, 279);
            this.lblProxyPassword.Multiline = false;
            this.lblProxyPassword.Name = "lblProxyPassword";
            this.lblProxyPassword.Size = new System.Drawing.Size(195, 31);
            this.lblProxyPassword.StringKey = "ProxyPassword";
            this.lblProxyPassword.StringSection = "Configuration";
            this.lblProxyPassword.TabIndex = 35;
            this.lblProxyPassword.Text = "Password";
            this.lblProxyPassword.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblProxyPassword.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.big;
            this.lblProxyPassword.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.lblProxyPassword.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblProxyPassword.TextImageSeparator = 0;
            this.lblProxyPassword.Transparent = true;
            this.lblProxyPassword.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // lblProxyUser
            // 
            this.lblProxyUser.AllowScrolling = false;
            this.lblProxyUser.AutosizeHeightToText = false;
            this.lblProxyUser.AutoSizeToImage = false;
            this.lblProxyUser.AutosizeWidthToText = false;
            this.lblProxyUser.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblProxyUser.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.DisplayText;
            this.lblProxyUser.HexBackColor = "#F3-F3-F3";
            this.lblProxyUser.HexBorderColor = "#A0-A0-A0";
            this.lblProxyUser.HexDisabledColor = "#C0-C0-C0";
            this.lblProxyUser.HexForeColor = "#54-54-54";
            this.lblProxyUser.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblProxyUser.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblProxyUser.ImageFromPathFile = "";
            this.lblProxyUser.ImageNullColor = System.Drawing.Color.White;
            this.lblProxyUser.Location = new System.Drawing.Point(4, 242);
            this.lblProxyUser.Multiline = false;
            this.lblProxyUser.Name = "lblProxyUser";
            this.lblProxyUser.Size = new System.Drawing.Size(195, 31);
            this.lblProxyUser.StringKey = "ProxyUser";
            this.lblProxyUser.StringSection = "Configuration";
            this.lblProxyUser.TabIndex = 34;
            this.lblProxyUser.Text = "User";
            this.lblProxyUser.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblProxyUser.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.big;
            this.lblProxyUser.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.lblProxyUser.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblProxyUser.TextImageSeparator = 0;
            this.lblProxyUser.Transparent = true;
            this.lblProxyUser.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            // 
            // lblProxyPort
            // 
            this.lblProxyPort.AllowScrolling = false;
            this.lblProxyPort.AutosizeHeightToText = false;
            this.lblProxyPort.AutoSizeToImage = false;
            this.lblProxyPort.AutosizeWidthToText = false;
            this.lblProxyPort.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblProxyPort.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.DisplayText;
            this.lblProxyPort.HexBackColor = "#F3-F3-F3";
            this.lblProxyPort.HexBorderColor = "#A0-A0-A0";
            this.lblProxyPort.HexDisabledColor = "#C0-C0-C0";
            this.lblProxyPort.HexForeColor = "#54-54-54";
            this.lblProxyPort.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblProxyPort.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblProxyPort.ImageFromPathFile = "";
            this.lblProxyPort.ImageNullColor = System.Drawing.Color.White;
            this.lblProxyPort.Location = new System.Drawing.Point(4, 205);
            this.lblProxyPort.Multiline = false;
            this.lblProxyPort.Name = "lblProxyPort";
            this.lblProxyPort.Size = new System.Drawing.Size(195, 31);
            this.lblProxyPort.StringKey = "ProxyPort";
            this.lblProxyPort.StringSection = "Configuration";
            this.lblProxyPort.TabIndex = 33;
            this.lblProxyPort.Text = "Proxy Port";
            this.lblProxyPort.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblProxyPort.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.big;
            this.lblProxyPort.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.lblProxyPort.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblProxyPort.TextImageSeparator = 0;
            this.lblProxyPort.Transparent = true;

            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }
    }
}
