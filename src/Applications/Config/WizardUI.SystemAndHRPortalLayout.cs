/*
 * Sets the position, size, colours, fonts, localization keys and tab order of wizard configuration
 * controls, including the children of the HR portal panel.
 */
using ZTGraphicLib.GraphicsObjects;
using ContentAlignment = ZTGraphicLib.Controls.ZTControlText.ContentAlignment;
using FontName = ZTGraphicLib.Controls.ZTControlText.FontName;
using TextImageRelations = ZTGraphicLib.Controls.ZTControlText.TextImageRelations;
using TextWrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode;

namespace IxmeTia.Applications.Config
{
    public partial class WizardUI : IxmeTia.HostApplication.ZTBaseWindow
    {
        /// <summary>
        /// HR portal text boxes and buttons start disabled. Text changes in both boxes and clicks
        /// on the enable checkbox all go to HRPortal_DataChanged.
        /// </summary>
        private void InitializeComponentPart3() {
            lblBrightness.Size = new System.Drawing.Size(158, 31);
            lblBrightness.StringKey = "Brightness";
            lblBrightness.StringSection = "Configuration";
            lblBrightness.TabIndex = 56;
            lblBrightness.Text = "Brightness";
            lblBrightness.TextAlign = ContentAlignment.MiddleLeft;
            lblBrightness.TextDimension = FontDimension.S16;
            lblBrightness.TextFontName = FontName.Tahoma;
            lblBrightness.TextImageRelation = TextImageRelations.Overlay;
            lblBrightness.TextImageSeparator = 0;
            lblBrightness.Transparent = true;
            lblBrightness.WrapMode = TextWrapMode.AutoEllipsis_NormalCorners;

            // 
            // cmbBrightness
            // 
            cmbBrightness.Location = new System.Drawing.Point(120, 143);
            cmbBrightness.Name = "cmbBrightness";
            cmbBrightness.Size = new System.Drawing.Size(214, 28);
            cmbBrightness.TabIndex = 55;
            cmbBrightness.TextDimension = FontDimension.S11;
            cmbBrightness.TextFontName = FontName.Tahoma;
            // 
            // lblReaderTech
            // 
            lblReaderTech.AllowScrolling = false;
            lblReaderTech.AutosizeHeightToText = false;
            lblReaderTech.AutoSizeToImage = false;
            lblReaderTech.AutosizeWidthToText = false;
            lblReaderTech.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            lblReaderTech.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text_only;
            lblReaderTech.HexBackColor = "#F3-F3-F3";
            lblReaderTech.HexBorderColor = "#A0-A0-A0";
            lblReaderTech.HexDisabledColor = "#C0-C0-C0";
            lblReaderTech.HexForeColor = "#54-54-54";
            lblReaderTech.Image = ZTStoredImage.None;
            lblReaderTech.ImageAlign = ContentAlignment.MiddleLeft;
            lblReaderTech.ImageFromPathFile = "";
            lblReaderTech.ImageNullColor = System.Drawing.Color.White;
            lblReaderTech.Location = new System.Drawing.Point(120, 129);
            lblReaderTech.Multiline = false;
            lblReaderTech.Name = "lblReaderTech";
            lblReaderTech.Size = new System.Drawing.Size(158, 31);
            lblReaderTech.StringKey = "ReaderTech";
            lblReaderTech.StringSection = "Configuration";
            lblReaderTech.TabIndex = 54;
            lblReaderTech.Text = "Techonology";
            lblReaderTech.TextAlign = ContentAlignment.MiddleLeft;
            lblReaderTech.TextDimension = FontDimension.S16;
            lblReaderTech.TextFontName = FontName.Tahoma;
            lblReaderTech.TextImageRelation = TextImageRelations.Overlay;
            lblReaderTech.TextImageSeparator = 0;
            lblReaderTech.Transparent = true;
            lblReaderTech.WrapMode = TextWrapMode.AutoEllipsis_NormalCorners;
            // 
            // cmbVolume
            // 
            cmbVolume.Location = new System.Drawing.Point(120, 60);
            cmbVolume.Name = "cmbVolume";
            cmbVolume.Size = new System.Drawing.Size(214, 28);
            cmbVolume.TabIndex = 53;
            cmbVolume.TextDimension = FontDimension.S11;
            cmbVolume.TextFontName = FontName.Tahoma;
            // 
            // lblReaderDir
            // 
            lblReaderDir.AllowScrolling = false;
            lblReaderDir.AutosizeHeightToText = false;
            lblReaderDir.AutoSizeToImage = false;
            lblReaderDir.AutosizeWidthToText = false;
            lblReaderDir.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            lblReaderDir.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text_only;
            lblReaderDir.HexBackColor = "#F3-F3-F3";
            lblReaderDir.HexBorderColor = "#A0-A0-A0";
            lblReaderDir.HexDisabledColor = "#C0-C0-C0";
            lblReaderDir.HexForeColor = "#54-54-54";
            lblReaderDir.Image = ZTStoredImage.None;
            lblReaderDir.ImageAlign = ContentAlignment.MiddleLeft;
            lblReaderDir.ImageFromPathFile = "";
            lblReaderDir.ImageNullColor = System.Drawing.Color.White;
            lblReaderDir.Location = new System.Drawing.Point(138, 20);
            lblReaderDir.Multiline = false;
            lblReaderDir.Name = "lblReaderDir";
            lblReaderDir.Size = new System.Drawing.Size(158, 31);
            lblReaderDir.StringKey = "ReaderDir";
            lblReaderDir.StringSection = "Configuration";
            lblReaderDir.TabIndex = 52;
            lblReaderDir.Text = "Direction";
            lblReaderDir.TextAlign = ContentAlignment.MiddleLeft;
            lblReaderDir.TextDimension = FontDimension.S16;
            lblReaderDir.TextFontName = FontName.Tahoma;
            lblReaderDir.TextImageRelation = TextImageRelations.Overlay;
            lblReaderDir.TextImageSeparator = 0;
            lblReaderDir.Transparent = true;
            lblReaderDir.WrapMode = TextWrapMode.AutoEllipsis_NormalCorners;
            // 
            // lblBadgeFilter
            // 
            lblBadgeFilter.AllowScrolling = false;
            lblBadgeFilter.AutosizeHeightToText = false;
            lblBadgeFilter.AutoSizeToImage = false;
            lblBadgeFilter.AutosizeWidthToText = false;
            lblBadgeFilter.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            lblBadgeFilter.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text_only;
            lblBadgeFilter.HexBackColor = "#F3-F3-F3";
            lblBadgeFilter.HexBorderColor = "#A0-A0-A0";
            lblBadgeFilter.HexDisabledColor = "#C0-C0-C0";
            lblBadgeFilter.HexForeColor = "#54-54-54";
            lblBadgeFilter.Image = ZTStoredImage.None;
            lblBadgeFilter.ImageAlign = ContentAlignment.MiddleLeft;
            lblBadgeFilter.ImageFromPathFile = "";
            lblBadgeFilter.ImageNullColor = System.Drawing.Color.White;
            lblBadgeFilter.Location = new System.Drawing.Point(3, 275);
            lblBadgeFilter.Multiline = false;
            lblBadgeFilter.Name = "lblBadgeFilter";
            lblBadgeFilter.Size = new System.Drawing.Size(158, 31);
            lblBadgeFilter.StringKey = "BadgeFilter";
            lblBadgeFilter.StringSection = "Configuration";
            lblBadgeFilter.TabIndex = 44;
            lblBadgeFilter.Text = "Badge Filter";
            lblBadgeFilter.TextAlign = ContentAlignment.MiddleLeft;
            lblBadgeFilter.TextDimension = FontDimension.S16;
            lblBadgeFilter.TextFontName = FontName.Tahoma;
            lblBadgeFilter.TextImageRelation = TextImageRelations.Overlay;
            lblBadgeFilter.TextImageSeparator = 0;
            lblBadgeFilter.Transparent = true;
            lblBadgeFilter.WrapMode = TextWrapMode.AutoEllipsis_NormalCorners;
            // 
            // cmbBadgeFilter
            // 
            cmbBadgeFilter.Location = new System.Drawing.Point(204, 274);
            cmbBadgeFilter.Name = "cmbBadgeFilter";
            cmbBadgeFilter.Size = new System.Drawing.Size(263, 28);
            cmbBadgeFilter.TabIndex = 43;
            cmbBadgeFilter.TextDimension = FontDimension.S11;
            cmbBadgeFilter.TextFontName = FontName.Tahoma;
            // 
            // txtIdSystem
            // 
            txtIdSystem.AutoDeployKeyboardType = CommonUtilities.OS.SipType.None;
            txtIdSystem.HexBackColor = "#FF-FF-FF";
            txtIdSystem.HexDisabledBackColor = "#DD-DD-DD";
            txtIdSystem.HexForeColor = "#54-54-54";
            txtIdSystem.HexNotValidatedColor = "#FF-00-00";
            txtIdSystem.Location = new System.Drawing.Point(205, 308);
            txtIdSystem.Name = "txtIdSystem";
            txtIdSystem.Size = new System.Drawing.Size(254, 28);
            txtIdSystem.TabIndex = 42;
            txtIdSystem.TextDimension = FontDimension.S11;
            txtIdSystem.TextFontName = FontName.Tahoma;
            txtIdSystem.ValidationRegularExpression = ".*";
            // 
            // lblIdSystem
            // 
            lblIdSystem.AllowScrolling = false;
            lblIdSystem.AutosizeHeightToText = false;
            lblIdSystem.AutoSizeToImage = false;
            lblIdSystem.AutosizeWidthToText = false;
            lblIdSystem.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            lblIdSystem.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text_only;
            lblIdSystem.HexBackColor = "#F3-F3-F3";
            lblIdSystem.HexBorderColor = "#A0-A0-A0";
            lblIdSystem.HexDisabledColor = "#C0-C0-C0";
            lblIdSystem.HexForeColor = "#54-54-54";
            lblIdSystem.Image = ZTStoredImage.None;
            lblIdSystem.ImageAlign = ContentAlignment.MiddleLeft;
            lblIdSystem.ImageFromPathFile = "";
            lblIdSystem.ImageNullColor = System.Drawing.Color.White;
            lblIdSystem.Location = new System.Drawing.Point(-6, 307);
            lblIdSystem.Multiline = false;
            lblIdSystem.Name = "lblIdSystem";
            lblIdSystem.Size = new System.Drawing.Size(195, 31);
            lblIdSystem.StringKey = "IdSystem";
            lblIdSystem.StringSection = "Configuration";
            lblIdSystem.TabIndex = 41;
            lblIdSystem.Text = "IdSystem";
            lblIdSystem.TextAlign = ContentAlignment.MiddleLeft;
            lblIdSystem.TextDimension = FontDimension.S16;
            lblIdSystem.TextFontName = FontName.Tahoma;
            lblIdSystem.TextImageRelation = TextImageRelations.Overlay;
            lblIdSystem.TextImageSeparator = 0;
            lblIdSystem.Transparent = true;
            lblIdSystem.WrapMode = TextWrapMode.AutoEllipsis_NormalCorners;
            // 
            // txtTerminalName
            // 
            txtTerminalName.AutoDeployKeyboardType = CommonUtilities.OS.SipType.None;
            txtTerminalName.HexBackColor = "#FF-FF-FF";
            txtTerminalName.HexDisabledBackColor = "#DD-DD-DD";
            txtTerminalName.HexForeColor = "#54-54-54";
            txtTerminalName.HexNotValidatedColor = "#FF-00-00";
            txtTerminalName.Location = new System.Drawing.Point(205, 95);
            txtTerminalName.Name = "txtTerminalName";
            txtTerminalName.Size = new System.Drawing.Size(254, 28);
            txtTerminalName.TabIndex = 40;
            txtTerminalName.TextDimension = FontDimension.S11;
            txtTerminalName.TextFontName = FontName.Tahoma;
            txtTerminalName.ValidationRegularExpression = ".*";
            // 
            // lblTerminalName
            // 
            lblTerminalName.AllowScrolling = false;
            lblTerminalName.AutosizeHeightToText = false;
            lblTerminalName.AutoSizeToImage = false;
            lblTerminalName.AutosizeWidthToText = false;
            lblTerminalName.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            lblTerminalName.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text_only;
            lblTerminalName.HexBackColor = "#F3-F3-F3";
            lblTerminalName.HexBorderColor = "#A0-A0-A0";
            lblTerminalName.HexDisabledColor = "#C0-C0-C0";
            lblTerminalName.HexForeColor = "#54-54-54";
            lblTerminalName.Image = ZTStoredImage.None;
            lblTerminalName.ImageAlign = ContentAlignment.MiddleLeft;
            lblTerminalName.ImageFromPathFile = "";
            lblTerminalName.ImageNullColor = System.Drawing.Color.White;
            lblTerminalName.Location = new System.Drawing.Point(-6, 94);
            lblTerminalName.Multiline = false;
            lblTerminalName.Name = "lblTerminalName";
            lblTerminalName.Size = new System.Drawing.Size(195, 31);
            lblTerminalName.StringKey = "TerminalName";
            lblTerminalName.StringSection = "Configuration";
            lblTerminalName.TabIndex = 39;
            lblTerminalName.Text = "Terminal Name";
            lblTerminalName.TextAlign = ContentAlignment.MiddleLeft;
            lblTerminalName.TextDimension = FontDimension.S16;
            lblTerminalName.TextFontName = FontName.Tahoma;
            lblTerminalName.TextImageRelation = TextImageRelations.Overlay;
            lblTerminalName.TextImageSeparator = 0;
            lblTerminalName.Transparent = true;
            lblTerminalName.WrapMode = TextWrapMode.AutoEllipsis_NormalCorners;
            // 
            // lblBypassCertificateCheck
            // 
            lblBypassCertificateCheck.AllowScrolling = false;
            lblBypassCertificateCheck.AutosizeHeightToText = false;
            lblBypassCertificateCheck.AutoSizeToImage = false;
            lblBypassCertificateCheck.AutosizeWidthToText = false;
            lblBypassCertificateCheck.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            lblBypassCertificateCheck.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text_only;
            lblBypassCertificateCheck.HexBackColor = "#F3-F3-F3";
            lblBypassCertificateCheck.HexBorderColor = "#A0-A0-A0";
            lblBypassCertificateCheck.HexDisabledColor = "#C0-C0-C0";
            lblBypassCertificateCheck.HexForeColor = "#54-54-54";
            lblBypassCertificateCheck.Image = ZTStoredImage.None;
            lblBypassCertificateCheck.ImageAlign = ContentAlignment.MiddleLeft;
            lblBypassCertificateCheck.ImageFromPathFile = "";
            lblBypassCertificateCheck.ImageNullColor = System.Drawing.Color.White;
            lblBypassCertificateCheck.Location = new System.Drawing.Point(4, 356);
            lblBypassCertificateCheck.Multiline = false;
            lblBypassCertificateCheck.Name = "lblBypassCertificateCheck";
            lblBypassCertificateCheck.Size = new System.Drawing.Size(195, 31);
            lblBypassCertificateCheck.StringKey = "BypassCertCheck";
            lblBypassCertificateCheck.StringSection = "Configuration";
            lblBypassCertificateCheck.TabIndex = 38;
            lblBypassCertificateCheck.Text = "Bypass Cert. Check";
            lblBypassCertificateCheck.TextAlign = ContentAlignment.MiddleLeft;
            lblBypassCertificateCheck.TextDimension = FontDimension.S16;
            lblBypassCertificateCheck.TextFontName = FontName.Tahoma;
            lblBypassCertificateCheck.TextImageRelation = TextImageRelations.Overlay;
            lblBypassCertificateCheck.TextImageSeparator = 0;
            lblBypassCertificateCheck.Transparent = true;
            lblBypassCertificateCheck.WrapMode = TextWrapMode.AutoEllipsis_NormalCorners;
            // 
            // chkBypassCertificateCheck
            // 
            chkBypassCertificateCheck.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);
            chkBypassCertificateCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.0F, System.Drawing.FontStyle.Regular);
            chkBypassCertificateCheck.ForeColor = System.Drawing.Color.DimGray;
            chkBypassCertificateCheck.Location = new System.Drawing.Point(215, 356);
            chkBypassCertificateCheck.Name = "chkBypassCertificateCheck";
            chkBypassCertificateCheck.Size = new System.Drawing.Size(256, 30);
            chkBypassCertificateCheck.TabIndex = 37;
            // 
            // lblLanguage
            // 
            lblLanguage.AllowScrolling = false;
            lblLanguage.AutosizeHeightToText = false;
            lblLanguage.AutoSizeToImage = false;
            lblLanguage.AutosizeWidthToText = false;
            lblLanguage.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            lblLanguage.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text_only;
            lblLanguage.HexBackColor = "#F3-F3-F3";
            lblLanguage.HexBorderColor = "#A0-A0-A0";
            lblLanguage.HexDisabledColor = "#C0-C0-C0";
            lblLanguage.HexForeColor = "#54-54-54";
            lblLanguage.Image = ZTStoredImage.None;
            lblLanguage.ImageAlign = ContentAlignment.MiddleLeft;
            lblLanguage.ImageFromPathFile = "";
            lblLanguage.ImageNullColor = System.Drawing.Color.White;
            lblLanguage.Location = new System.Drawing.Point(3, 165);
            lblLanguage.Multiline = false;
            lblLanguage.Name = "lblLanguage";
            lblLanguage.Size = new System.Drawing.Size(158, 31);
            lblLanguage.StringKey = "Language";
            lblLanguage.StringSection = "Configuration";
            lblLanguage.TabIndex = 32;
            lblLanguage.Text = "Language";
            lblLanguage.TextAlign = ContentAlignment.MiddleLeft;
            lblLanguage.TextDimension = FontDimension.S16;
            lblLanguage.TextFontName = FontName.Tahoma;
            lblLanguage.TextImageRelation = TextImageRelations.Overlay;
            lblLanguage.TextImageSeparator = 0;
            lblLanguage.Transparent = true;
            lblLanguage.WrapMode = TextWrapMode.AutoEllipsis_NormalCorners;

            // 
            // cmbLanguage
            // 
            cmbLanguage.Location = new System.Drawing.Point(204, 164);
            cmbLanguage.Name = "cmbLanguage";
            cmbLanguage.Size = new System.Drawing.Size(263, 28);
            cmbLanguage.TabIndex = 31;
            cmbLanguage.TextDimension = FontDimension.S11;
            cmbLanguage.TextFontName = FontName.Tahoma;
            // 
            // pnlHRPortal
            // 
            pnlHRPortal.AllowScrolling = false;
            pnlHRPortal.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);
            pnlHRPortal.BackgroundImage = ZTStoredImage.None;
            pnlHRPortal.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            pnlHRPortal.Controls.Add(lblSPCompanyHRPortal);
            pnlHRPortal.Controls.Add(txtSPCompanyHRPortal);
            pnlHRPortal.Controls.Add(chkHRPortalEnabled);
            pnlHRPortal.Controls.Add(lblRegistrationResult);
            pnlHRPortal.Controls.Add(lblConnectionTestResultHRPortal);
            pnlHRPortal.Controls.Add(btnRegistration);
            pnlHRPortal.Controls.Add(btnConnectionTestHRPortal);
            pnlHRPortal.Controls.Add(txtMasterUrlHRPortal);
            pnlHRPortal.Controls.Add(lblMasterUrlHRPortal);
            pnlHRPortal.Controls.Add(lblHRPortalEnabled);
            pnlHRPortal.HexBackColor = "#F3-F3-F3";
            pnlHRPortal.HexBorderColor = "#A0-A0-A0";
            pnlHRPortal.Location = new System.Drawing.Point(3, 150);
            pnlHRPortal.Name = "pnlHRPortal";
            pnlHRPortal.Size = new System.Drawing.Size(474, 440);
            pnlHRPortal.TabIndex = 4;
            pnlHRPortal.Transparent = true;
            // 
            // lblSPCompanyHRPortal
            // 
            lblSPCompanyHRPortal.AllowScrolling = false;
            lblSPCompanyHRPortal.AutosizeHeightToText = false;
            lblSPCompanyHRPortal.AutoSizeToImage = false;
            lblSPCompanyHRPortal.AutosizeWidthToText = false;
            lblSPCompanyHRPortal.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            lblSPCompanyHRPortal.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text_only;
            lblSPCompanyHRPortal.HexBackColor = "#F3-F3-F3";
            lblSPCompanyHRPortal.HexBorderColor = "#A0-A0-A0";
            lblSPCompanyHRPortal.HexDisabledColor = "#C0-C0-C0";
            lblSPCompanyHRPortal.HexForeColor = "#54-54-54";
            lblSPCompanyHRPortal.Image = ZTStoredImage.None;
            lblSPCompanyHRPortal.ImageAlign = ContentAlignment.MiddleLeft;
            lblSPCompanyHRPortal.ImageFromPathFile = "";
            lblSPCompanyHRPortal.ImageNullColor = System.Drawing.Color.White;
            lblSPCompanyHRPortal.Location = new System.Drawing.Point(7, 123);
            lblSPCompanyHRPortal.Multiline = false;
            lblSPCompanyHRPortal.Name = "lblSPCompanyHRPortal";
            lblSPCompanyHRPortal.Size = new System.Drawing.Size(185, 31);
            lblSPCompanyHRPortal.StringKey = "Company";
            lblSPCompanyHRPortal.StringSection = "Configuration";
            lblSPCompanyHRPortal.TabIndex = 37;
            lblSPCompanyHRPortal.Text = "Company";
            lblSPCompanyHRPortal.TextAlign = ContentAlignment.MiddleLeft;
            lblSPCompanyHRPortal.TextDimension = FontDimension.S16;
            lblSPCompanyHRPortal.TextFontName = FontName.Tahoma;
            lblSPCompanyHRPortal.TextImageRelation = TextImageRelations.Overlay;
            lblSPCompanyHRPortal.TextImageSeparator = 0;
            lblSPCompanyHRPortal.Transparent = true;
            lblSPCompanyHRPortal.WrapMode = TextWrapMode.AutoEllipsis_NormalCorners;
            // 
            // txtSPCompanyHRPortal
            // 
            txtSPCompanyHRPortal.AutoDeployKeyboardType = CommonUtilities.OS.SipType.None;
            txtSPCompanyHRPortal.Enabled = false;
            txtSPCompanyHRPortal.HexBackColor = "#FF-FF-FF";
            txtSPCompanyHRPortal.HexDisabledBackColor = "#DD-DD-DD";
            txtSPCompanyHRPortal.HexForeColor = "#54-54-54";
            txtSPCompanyHRPortal.HexNotValidatedColor = "#FF-00-00";
            txtSPCompanyHRPortal.Location = new System.Drawing.Point(10, 160);
            txtSPCompanyHRPortal.Name = "txtSPCompanyHRPortal";
            txtSPCompanyHRPortal.Size = new System.Drawing.Size(467, 28);
            txtSPCompanyHRPortal.TabIndex = 36;
            txtSPCompanyHRPortal.TextDimension = FontDimension.S11;
            txtSPCompanyHRPortal.TextFontName = FontName.Tahoma;
            txtSPCompanyHRPortal.ValidationRegularExpression = ".*";
            txtSPCompanyHRPortal.TextChanged += new System.EventHandler(HRPortal_DataChanged);
            // 
            // chkHRPortalEnabled
            // 
            chkHRPortalEnabled.Location = new System.Drawing.Point(316, 19);
            chkHRPortalEnabled.Name = "chkHRPortalEnabled";
            chkHRPortalEnabled.Size = new System.Drawing.Size(148, 25);
            chkHRPortalEnabled.TabIndex = 35;
            chkHRPortalEnabled.CheckStateChanged += new System.EventHandler(chkHRPortalEnabled_CheckStateChanged);
            chkHRPortalEnabled.Click += new System.EventHandler(HRPortal_DataChanged);
            // 
            // lblRegistrationResult
            // 
            lblRegistrationResult.AllowScrolling = false;
            lblRegistrationResult.AutosizeHeightToText = false;
            lblRegistrationResult.AutoSizeToImage = false;
            lblRegistrationResult.AutosizeWidthToText = false;
            lblRegistrationResult.BorderThickness = new int[] {
        1,
        1,
        1,
        1};
            lblRegistrationResult.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text_only;
            lblRegistrationResult.Enabled = false;
            lblRegistrationResult.HexBackColor = "#F3-F3-F3";
            lblRegistrationResult.HexBorderColor = "#A0-A0-A0";
            lblRegistrationResult.HexDisabledColor = "#C0-C0-C0";
            lblRegistrationResult.HexForeColor = "#54-54-54";
            lblRegistrationResult.Image = ZTStoredImage.None;
            lblRegistrationResult.ImageAlign = ContentAlignment.MiddleLeft;
            lblRegistrationResult.ImageFromPathFile = "";
            lblRegistrationResult.ImageNullColor = System.Drawing.Color.White;
            lblRegistrationResult.Location = new System.Drawing.Point(4, 406);
            lblRegistrationResult.Multiline = true;
            lblRegistrationResult.Name = "lblRegistrationResult";
            lblRegistrationResult.Size = new System.Drawing.Size(460, 53);
            lblRegistrationResult.TabIndex = 34;
            lblRegistrationResult.Text = null;
            lblRegistrationResult.TextAlign = ContentAlignment.MiddleCenter;
            lblRegistrationResult.TextDimension = FontDimension.S16;
            lblRegistrationResult.TextFontName = FontName.Tahoma;
            lblRegistrationResult.TextImageRelation = TextImageRelations.Overlay;
            lblRegistrationResult.TextImageSeparator = 0;
            lblRegistrationResult.Transparent = true;
            lblRegistrationResult.WrapMode = TextWrapMode.AutoEllipsis_NormalCorners;
            // 
            // lblConnectionTestResultHRPortal
            // 
            lblConnectionTestResultHRPortal.AllowScrolling = false;
            lblConnectionTestResultHRPortal.AutosizeHeightToText = false;
            lblConnectionTestResultHRPortal.AutoSizeToImage = false;
            lblConnectionTestResultHRPortal.AutosizeWidthToText = false;
            lblConnectionTestResultHRPortal.BorderThickness = new int[] {
        1,
        1,
        1,
        1};
            lblConnectionTestResultHRPortal.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text_only;
            lblConnectionTestResultHRPortal.Enabled = false;
            lblConnectionTestResultHRPortal.HexBackColor = "#F3-F3-F3";
            lblConnectionTestResultHRPortal.HexBorderColor = "#A0-A0-A0";
            lblConnectionTestResultHRPortal.HexDisabledColor = "#C0-C0-C0";
            lblConnectionTestResultHRPortal.HexForeColor = "#54-54-54";
            lblConnectionTestResultHRPortal.Image = ZTStoredImage.None;
            lblConnectionTestResultHRPortal.ImageAlign = ContentAlignment.MiddleLeft;
            lblConnectionTestResultHRPortal.ImageFromPathFile = "";
            lblConnectionTestResultHRPortal.ImageNullColor = System.Drawing.Color.White;
            lblConnectionTestResultHRPortal.Location = new System.Drawing.Point(7, 281);
            lblConnectionTestResultHRPortal.Multiline = true;
            lblConnectionTestResultHRPortal.Name = "lblConnectionTestResultHRPortal";
            lblConnectionTestResultHRPortal.Size = new System.Drawing.Size(460, 53);
            lblConnectionTestResultHRPortal.TabIndex = 33;
            lblConnectionTestResultHRPortal.Text = null;
            lblConnectionTestResultHRPortal.TextAlign = ContentAlignment.MiddleCenter;
            lblConnectionTestResultHRPortal.TextDimension = FontDimension.S16;
            lblConnectionTestResultHRPortal.TextFontName = FontName.Tahoma;
            lblConnectionTestResultHRPortal.TextImageRelation = TextImageRelations.Overlay;
            lblConnectionTestResultHRPortal.TextImageSeparator = 0;
            lblConnectionTestResultHRPortal.Transparent = true;
            lblConnectionTestResultHRPortal.WrapMode = TextWrapMode.AutoEllipsis_NormalCorners;
            // 
            // btnRegistration
            // 
            btnRegistration.AllowScrolling = false;
            btnRegistration.AutosizeHeightToText = false;
            btnRegistration.AutoSizeToImage = false;
            btnRegistration.AutosizeWidthToText = false;
            btnRegistration.BorderThickness = new int[] {
        1,
        1,
        1,
        1};
            btnRegistration.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text_only;
            btnRegistration.Enabled = false;
            btnRegistration.HexBackColor = "#00-B8-BF";
            btnRegistration.HexBorderColor = "#A0-A0-A0";
            btnRegistration.HexDisabledColor = "#C0-C0-C0";
            btnRegistration.HexForeColor = "#FF-FF-FF";
            btnRegistration.Image = ZTStoredImage.None;
            btnRegistration.ImageAlign = ContentAlignment.MiddleLeft;
            btnRegistration.ImageFromPathFile = "";
            btnRegistration.ImageNullColor = System.Drawing.Color.White;
            btnRegistration.Location = new System.Drawing.Point(6, 340);
            btnRegistration.Multiline = false;
            btnRegistration.Name = "btnRegistration";
            btnRegistration.Size = new System.Drawing.Size(465, 58);
            btnRegistration.TabIndex = 32;
            btnRegistration.Text = "Terminal Registration";
            btnRegistration.TextAlign = ContentAlignment.MiddleCenter;
            btnRegistration.TextDimension = FontDimension.S16;
            btnRegistration.TextFontName = FontName.Tahoma;
            btnRegistration.TextImageRelation = TextImageRelations.Overlay;
            btnRegistration.TextImageSeparator = 0;
            btnRegistration.Transparent = false;
            btnRegistration.WrapMode = TextWrapMode.AutoEllipsis_NormalCorners;
            btnRegistration.Click += new System.EventHandler(btnRegistration_Click);
            // 
            // btnConnectionTestHRPortal
            // 
            btnConnectionTestHRPortal.AllowScrolling = false;
            btnConnectionTestHRPortal.AutosizeHeightToText = false;
            btnConnectionTestHRPortal.AutoSizeToImage = false;
            btnConnectionTestHRPortal.AutosizeWidthToText = false;
            btnConnectionTestHRPortal.BorderThickness = new int[] {
        1,
        1,
        1,
        1};
            btnConnectionTestHRPortal.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text_only;
            btnConnectionTestHRPortal.Enabled = false;
            btnConnectionTestHRPortal.HexBackColor = "#00-B8-BF";
            btnConnectionTestHRPortal.HexBorderColor = "#A0-A0-A0";
            btnConnectionTestHRPortal.HexDisabledColor = "#C0-C0-C0";
            btnConnectionTestHRPortal.HexForeColor = "#FF-FF-FF";
            btnConnectionTestHRPortal.Image = ZTStoredImage.None;
            btnConnectionTestHRPortal.ImageAlign = ContentAlignment.MiddleLeft;
            btnConnectionTestHRPortal.ImageFromPathFile = "";
            btnConnectionTestHRPortal.ImageNullColor = System.Drawing.Color.White;
            btnConnectionTestHRPortal.Location = new System.Drawing.Point(7, 218);
            btnConnectionTestHRPortal.Multiline = false;
            btnConnectionTestHRPortal.Name = "btnConnectionTestHRPortal";
            btnConnectionTestHRPortal.Size = new System.Drawing.Size(464, 53);
            btnConnectionTestHRPortal.TabIndex = 31;
            btnConnectionTestHRPortal.Text = "Connection Test";
            btnConnectionTestHRPortal.TextAlign = ContentAlignment.MiddleCenter;
            btnConnectionTestHRPortal.TextDimension = FontDimension.S16;
            btnConnectionTestHRPortal.TextFontName = FontName.Tahoma;
            btnConnectionTestHRPortal.TextImageRelation = TextImageRelations.Overlay;
            btnConnectionTestHRPortal.TextImageSeparator = 0;
            btnConnectionTestHRPortal.Transparent = false;
            btnConnectionTestHRPortal.WrapMode = TextWrapMode.AutoEllipsis_NormalCorners;
            btnConnectionTestHRPortal.Click += new System.EventHandler(btnTestConnectionHRPortal_Click);
            // 
            // txtMasterUrlHRPortal
            // 
            txtMasterUrlHRPortal.AutoDeployKeyboardType = CommonUtilities.OS.SipType.None;
            txtMasterUrlHRPortal.Enabled = false;
            txtMasterUrlHRPortal.HexBackColor = "#FF-FF-FF";
            txtMasterUrlHRPortal.HexDisabledBackColor = "#DD-DD-DD";
            txtMasterUrlHRPortal.HexForeColor = "#54-54-54";
            txtMasterUrlHRPortal.HexNotValidatedColor = "#FF-00-00";
            txtMasterUrlHRPortal.Location = new System.Drawing.Point(9, 87);
            txtMasterUrlHRPortal.Name = "txtMasterUrlHRPortal";
            txtMasterUrlHRPortal.Size = new System.Drawing.Size(467, 28);
            txtMasterUrlHRPortal.TabIndex = 28;
            txtMasterUrlHRPortal.TextDimension = FontDimension.S11;
            txtMasterUrlHRPortal.TextFontName = FontName.Tahoma;
            txtMasterUrlHRPortal.ValidationRegularExpression = "^http(s)?://([\\w-]+.)+[\\w-]+(/[\\w- ./?%&=])?$";
            txtMasterUrlHRPortal.TextChanged += new System.EventHandler(HRPortal_DataChanged);
            // 
            // lblMasterUrlHRPortal
            // 
            lblMasterUrlHRPortal.AllowScrolling = false;
            lblMasterUrlHRPortal.AutosizeHeightToText = false;
            lblMasterUrlHRPortal.AutoSizeToImage = false;
            lblMasterUrlHRPortal.AutosizeWidthToText = false;
            lblMasterUrlHRPortal.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            lblMasterUrlHRPortal.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text_only;
            lblMasterUrlHRPortal.HexBackColor = "#F3-F3-F3";
            lblMasterUrlHRPortal.HexBorderColor = "#A0-A0-A0";
            lblMasterUrlHRPortal.HexDisabledColor = "#C0-C0-C0";
            lblMasterUrlHRPortal.HexForeColor = "#54-54-54";
            lblMasterUrlHRPortal.Image = ZTStoredImage.None;
            lblMasterUrlHRPortal.ImageAlign = ContentAlignment.MiddleLeft;
            lblMasterUrlHRPortal.ImageFromPathFile = "";
            lblMasterUrlHRPortal.ImageNullColor = System.Drawing.Color.White;
            lblMasterUrlHRPortal.Location = new System.Drawing.Point(9, 53);
            lblMasterUrlHRPortal.Multiline = false;
            lblMasterUrlHRPortal.Name = "lblMasterUrlHRPortal";
            lblMasterUrlHRPortal.Size = new System.Drawing.Size(185, 31);
            lblMasterUrlHRPortal.StringKey = "MasterUrl";
            lblMasterUrlHRPortal.StringSection = "Configuration";
            lblMasterUrlHRPortal.TabIndex = 27;
            lblMasterUrlHRPortal.Text = "Master Url";
            lblMasterUrlHRPortal.TextAlign = ContentAlignment.MiddleLeft;
            lblMasterUrlHRPortal.TextDimension = FontDimension.S16;
            lblMasterUrlHRPortal.TextFontName = FontName.Tahoma;
            lblMasterUrlHRPortal.TextImageRelation = TextImageRelations.Overlay;
            lblMasterUrlHRPortal.TextImageSeparator = 0;
            lblMasterUrlHRPortal.Transparent = true;
            lblMasterUrlHRPortal.WrapMode = TextWrapMode.AutoEllipsis_NormalCorners;
            // 
            // lblHRPortalEnabled
            // 
            lblHRPortalEnabled.AllowScrolling = false;
            lblHRPortalEnabled.AutosizeHeightToText = false;
            lblHRPortalEnabled.AutoSizeToImage = false;
            lblHRPortalEnabled.AutosizeWidthToText = false;
            lblHRPortalEnabled.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            lblHRPortalEnabled.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text_only;
            lblHRPortalEnabled.HexBackColor = "#F3-F3-F3";
            lblHRPortalEnabled.HexBorderColor = "#A0-A0-A0";
            lblHRPortalEnabled.HexDisabledColor = "#C0-C0-C0";
            lblHRPortalEnabled.HexForeColor = "#54-54-54";
            lblHRPortalEnabled.Image = ZTStoredImage.None;
            lblHRPortalEnabled.ImageAlign = ContentAlignment.MiddleLeft;
            lblHRPortalEnabled.ImageFromPathFile = "";
            lblHRPortalEnabled.ImageNullColor = System.Drawing.Color.White;
            lblHRPortalEnabled.Location = new System.Drawing.Point(9, 13);
            lblHRPortalEnabled.Multiline = false;
            lblHRPortalEnabled.Name = "lblHRPortalEnabled";
            lblHRPortalEnabled.Size = new System.Drawing.Size(158, 31);
            lblHRPortalEnabled.StringKey = "HRPortalEnabled";
            lblHRPortalEnabled.StringSection = "Configuration";
            lblHRPortalEnabled.TabIndex = 19;
            lblHRPortalEnabled.Text = "HRPortal Enabled";
            lblHRPortalEnabled.TextAlign = ContentAlignment.MiddleLeft;
            lblHRPortalEnabled.TextDimension = FontDimension.S16;
            lblHRPortalEnabled.TextFontName = FontName.Tahoma;
            lblHRPortalEnabled.TextImageRelation = TextImageRelations.Overlay;
            lblHRPortalEnabled.TextImageSeparator = 0;
            lblHRPortalEnabled.Transparent = true;
            lblHRPortalEnabled.WrapMode = TextWrapMode.AutoEllipsis_NormalCorners;

            // 
            // leftArrowImage
            // 
            leftArrowImage.AllowScrolling = false;
            leftArrowImage.AutosizeHeightToText = false;
            leftArrowImage.AutoSizeToImage = false;
            leftArrowImage.AutosizeWidthToText = false;
            leftArrowImage.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            leftArrowImage.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Image_only;
            leftArrowImage.HexBackColor = "#C0-C0-C0";
            leftArrowImage.HexBorderColor = "#A0-A0-A0";
            leftArrowImage.HexDisabledColor = "#C0-C0-C0";
            leftArrowImage.HexForeColor = "#00-00-00";
            leftArrowImage.Image = ZTStoredImage.Img_btn_left;
            leftArrowImage.ImageAlign = ContentAlignment.MiddleCenter;
            leftArrowImage.ImageFromPathFile = "";
            leftArrowImage.ImageNullColor = System.Drawing.Color.White;
            leftArrowImage.Location = new System.Drawing.Point(15, 80);
            leftArrowImage.Multiline = false;
            leftArrowImage.Name = "leftArrowImage";
            leftArrowImage.Size = new System.Drawing.Size(65, 65);
            leftArrowImage.TabIndex = 9;
            leftArrowImage.Text = null;
            leftArrowImage.TextAlign = ContentAlignment.MiddleLeft;
            leftArrowImage.TextDimension = FontDimension.S24;
            leftArrowImage.TextFontName = FontName.Tahoma;
            leftArrowImage.TextImageRelation = TextImageRelations.Overlay;
            leftArrowImage.TextImageSeparator = 0;
            leftArrowImage.Transparent = true;
        }
    }
}
