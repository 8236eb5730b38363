/*
 * Shows a window that exports transaction stamps for a chosen date range to a file. The standard
 * constructor builds the controls, reads a timeout from configuration, shows the export file name
 * and defaults the range to the first day of the current month through today. The two date boxes
 * keep the start no later than the end: moving the start past the end drags the end along, and an
 * end before the start is cancelled. The export button passes both dates to
 * Transaction.ExportOnFile and reports the outcome in a localized message box, while the header
 * button requests the maintenance menu with the same access level.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CommonUtilities;
using CommonUtilities.ExtensionMethods;
using IxmeTia.HostApplication;
using ZTConfiguration;
using ZTGraphicLib.Controls;
using ZTTransactions.Classes;
using static CommonUtilities.ConstantValues;
using ZTUtilities;

namespace IxmeTia.Applications.Config
{
    /// <summary>
    /// ExportTransactionsUI host application UI.
    /// The ExportTransactionsUI class
    /// handles Export Transactions report generation
    /// </summary>
    public class ExportTransactionsUI : ZTBaseWindow
    {
        #region Private fields

        /// <summary>
        /// Held only so it can be passed on when the maintenance menu window is requested.
        /// </summary>
        private int accessLevel;
        private IContainer components;
        private ZTControlText lblDateFrom;
        private ZTControlText lblDateTo;
        private ZTControlText btnExportStamps;
        private ZTControlText exportFileName;
        private ZTControlText lblExportFile;
        private ZTDateMaskedTextBox dtpDateStart;
        private ZTDateMaskedTextBox dtpDateEnd;
        #endregion

        /// <summary>
        /// This constructor is needed because the graphic layout editor expects a constructor without parameters.
        /// </summary>
        public ExportTransactionsUI()
        {
            // Only builds the controls; no language, configuration or default dates are applied
            // here.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExportTransactionsUI" /> class.
        /// Standard constructor
        /// </summary>
        /// <param name="language">current language</param>
        /// <param name="_accessLevel">access level</param>
        public ExportTransactionsUI(string language, int _accessLevel)
            : base("Configuration", language)
        {
            // Must run first, because the lines below write to controls that only exist after this
            // call.
            InitializeComponent();

            accessLevel = _accessLevel;

            _needThreadsSuspended = true;
            // The configured value is multiplied by 1000, so a configured 30 becomes 30000.
            _timeout = Configuration.GetValueAsInt(CvdConfig.Sections.TRANSACTIONS, CvdConfig.Params.EXPORT_BACKUP_REPORT_OK_TIMEOUT) * 1000;

            exportFileName.Text = Cvd.TRANSACTIONS_EXPORT_FILE;
            // The range starts on the first day of the current month, so on the 17th it covers the
            // 1st to the 17th.
            dtpDateStart.Day = System.DateTime.Today.FirstDayOfMonth();
            dtpDateEnd.Day = System.DateTime.Today;
        }

        /// <summary>
        /// Initializes this UI with specific captions
        /// </summary>
        public override void Translate()
        {
            lblWindowTitle.Text = GetApplicationStringLocalized("ExportStamps", "Export stamps");
            lblExportFile.Text = GetApplicationStringLocalized("exportStampsTo", "Export stamps to");
            lblDateFrom.Text = GetApplicationStringLocalized("dateFrom", "Start date");
            lblDateTo.Text = GetApplicationStringLocalized("dateTo", "End date");
            btnExportStamps.Text = GetApplicationStringLocalized("btnExport", "Export");
        }

        /// <summary>
        /// Handles the Click event of the btnHeaderDx2 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            RequestNewWindow(typeof(MaintenanceMenuUI), string.Empty, accessLevel);
        }

        #region Private functions

        /// <summary>
        /// Handles the Click event of the btnExport control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            bool resume;

            // Success or failure is known only from the returned flag, which selects the message
            // shown.
            if (Transaction.ExportOnFile(dtpDateStart.Day, dtpDateEnd.Day))
            {
                ShowMsgBoxInfo(GetApplicationStringLocalized("FileSaved", "File saved !"), out resume);
            }
            else
            {
                ShowMsgBoxError(GetApplicationStringLocalized("FileSavingError", "Error saving file !"), out resume);
            }
        }
        #endregion

        private void dtpDateStart_ValueChanged(DateValueChangedEventArgs ea)
        {
            // Keeps the range from being inverted: choosing the 20th as start while the end is the
            // 15th moves the end to the 20th too.
            if (ea.NewValue > dtpDateEnd.Day)
            {
                dtpDateEnd.Day = ea.NewValue;
            }
            // Raises this window's Click with the date event arguments after any adjustment.
            OnClick(ea);
        }

        private void dtpDateEnd_ValueChanged(DateValueChangedEventArgs ea)
        {
            // Rejects only an end strictly before the start, so equal start and end dates are
            // allowed.
            ea.Cancel = dtpDateStart.Day > ea.NewValue;
            OnClick(ea);
        }

        #region Private form deifinition

        /// <summary>
        /// specific Disposal layout handling
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, not during finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDateFrom = new ZTGraphicLib.Controls.ZTControlText();
            this.lblDateTo = new ZTGraphicLib.Controls.ZTControlText();
            this.btnExportStamps = new ZTGraphicLib.Controls.ZTControlText();
            this.exportFileName = new ZTGraphicLib.Controls.ZTControlText();
            this.lblExportFile = new ZTGraphicLib.Controls.ZTControlText();
            this.dtpDateStart = new IxmeTia.HostApplication.ZTDateMaskedTextBox();
            this.dtpDateEnd = new IxmeTia.HostApplication.ZTDateMaskedTextBox();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHeaderDx2
            // 
            this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
            // 
            // lblWindowTitle
            // 
            this.lblWindowTitle.Visible = true;
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.AllowScrolling = false;
            this.lblDateFrom.AutosizeHeightToText = false;
            this.lblDateFrom.AutoSizeToImage = false;
            this.lblDateFrom.AutosizeWidthToText = false;
            this.lblDateFrom.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblDateFrom.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Flat;
            this.lblDateFrom.HexBackColor = "#C0-C0-C0";
            this.lblDateFrom.HexBorderColor = "#A0-A0-A0";
            this.lblDateFrom.HexDisabledColor = "#C0-C0-C0";
            this.lblDateFrom.HexForeColor = "#54-54-54";
            this.lblDateFrom.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblDateFrom.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDateFrom.ImageFromPathFile = "";
            this.lblDateFrom.ImageNullColor = System.Drawing.Color.White;
            this.lblDateFrom.Location = new System.Drawing.Point(49, 280);
            this.lblDateFrom.Multiline = false;
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Size = new System.Drawing.Size(200, 46);
            this.lblDateFrom.TabIndex = 17;
            this.lblDateFrom.Text = "ztControlText1";
            this.lblDateFrom.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDateFrom.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.GLDimension_16px;
            this.lblDateFrom.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.RobotoCondensedRegular;
            this.lblDateFrom.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblDateFrom.TextImageSeparator = 0;
            this.lblDateFrom.Transparent = true;
            this.lblDateFrom.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.Normal;
            // 
            // lblDateTo
            // 
            this.lblDateTo.AllowScrolling = false;
            this.lblDateTo.AutosizeHeightToText = false;
            this.lblDateTo.AutoSizeToImage = false;
            this.lblDateTo.AutosizeWidthToText = false;
            this.lblDateTo.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblDateTo.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Flat;
            this.lblDateTo.HexBackColor = "#C0-C0-C0";
            this.lblDateTo.HexBorderColor = "#A0-A0-A0";
            this.lblDateTo.HexDisabledColor = "#C0-C0-C0";
            this.lblDateTo.HexForeColor = "#54-54-54";
            this.lblDateTo.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblDateTo.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDateTo.ImageFromPathFile = "";
            this.lblDateTo.ImageNullColor = System.Drawing.Color.White;
            this.lblDateTo.Location = new System.Drawing.Point(49, 389);
            this.lblDateTo.Multiline = false;
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Size = new System.Drawing.Size(200, 46);
            this.lblDateTo.TabIndex = 18;
            this.lblDateTo.Text = "ztControlText1";
            this.lblDateTo.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDateTo.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.GLDimension_16px;
            this.lblDateTo.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.RobotoCondensedRegular;
            this.lblDateTo.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblDateTo.TextImageSeparator = 0;
            this.lblDateTo.Transparent = true;
            this.lblDateTo.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.Normal;
            // 
            // btnExportStamps
            // 
            this.btnExportStamps.AllowScrolling = false;
            this.btnExportStamps.AutosizeHeightToText = false;
            this.btnExportStamps.AutoSizeToImage = false;
            this.btnExportStamps.AutosizeWidthToText = false;
            this.btnExportStamps.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnExportStamps.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Flat;
            this.btnExportStamps.HexBackColor = "#D7-D7-D7";
            this.btnExportStamps.HexBorderColor = "#A0-A0-A0";
            this.btnExportStamps.HexDisabledColor = "#A9-A9-A9";
            this.btnExportStamps.HexForeColor = "#54-54-54";
            this.btnExportStamps.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.btnExportStamps.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.btnExportStamps.ImageFromPathFile = "";
            this.btnExportStamps.ImageNullColor = System.Drawing.Color.White;
            this.btnExportStamps.Location = new System.Drawing.Point(92, 710);
            this.btnExportStamps.Multiline = false;
            this.btnExportStamps.Name = "btnExportStamps";
            this.btnExportStamps.Size = new System.Drawing.Size(293, 55);
            this.btnExportStamps.TabIndex = 19;
            this.btnExportStamps.Text = "ztControlText1";
            this.btnExportStamps.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.btnExportStamps.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.GLDimension_24px;
            this.btnExportStamps.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.RobotoCondensedBold;
            this.btnExportStamps.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.btnExportStamps.TextImageSeparator = 0;
            this.btnExportStamps.Transparent = false;
            this.btnExportStamps.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.Normal;
            this.btnExportStamps.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // exportFileName
            // 
            this.exportFileName.AllowScrolling = false;
            this.exportFileName.AutosizeHeightToText = false;
            this.exportFileName.AutoSizeToImage = false;
            this.exportFileName.AutosizeWidthToText = false;
            this.exportFileName.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.exportFileName.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Flat;
            this.exportFileName.HexBackColor = "#C0-C0-C0";
            this.exportFileName.HexBorderColor = "#A0-A0-A0";
            this.exportFileName.HexDisabledColor = "#C0-C0-C0";
            this.exportFileName.HexForeColor = "#54-54-54";
            this.exportFileName.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.exportFileName.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.exportFileName.ImageFromPathFile = "";
            this.exportFileName.ImageNullColor = System.Drawing.Color.White;
            this.exportFileName.Location = new System.Drawing.Point(49, 203);
            this.exportFileName.Multiline = true;
            this.exportFileName.Name = "exportFileName";
            this.exportFileName.Size = new System.Drawing.Size(200, 46);
            this.exportFileName.TabIndex = 21;
            this.exportFileName.Text = "ztControlText1";
            this.exportFileName.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.exportFileName.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.GLDimension_16px;
            this.exportFileName.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.RobotoCondensedBold;
            this.exportFileName.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.exportFileName.TextImageSeparator = 0;
            this.exportFileName.Transparent = true;
            this.exportFileName.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.ExceedBounds;
            // 
            // lblExportFile
            // 
            this.lblExportFile.AllowScrolling = false;
            this.lblExportFile.AutosizeHeightToText = false;
            this.lblExportFile.AutoSizeToImage = false;
            this.lblExportFile.AutosizeWidthToText = false;
            this.lblExportFile.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblExportFile.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Flat;
            this.lblExportFile.HexBackColor = "#C0-C0-C0";
            this.lblExportFile.HexBorderColor = "#A0-A0-A0";
            this.lblExportFile.HexDisabledColor = "#C0-C0-C0";
            this.lblExportFile.HexForeColor = "#54-54-54";
            this.lblExportFile.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblExportFile.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblExportFile.ImageFromPathFile = "";
            this.lblExportFile.ImageNullColor = System.Drawing.Color.White;
            this.lblExportFile.Location = new System.Drawing.Point(49, 151);
            this.lblExportFile.Multiline = false;
            this.lblExportFile.Name = "lblExportFile";
            this.lblExportFile.Size = new System.Drawing.Size(200, 46);
            this.lblExportFile.TabIndex = 20;
            this.lblExportFile.Text = "ztControlText1";
            this.lblExportFile.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblExportFile.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.GLDimension_16px;
            this.lblExportFile.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.RobotoCondensedRegular;
            this.lblExportFile.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblExportFile.TextImageSeparator = 0;
            this.lblExportFile.Transparent = true;
            this.lblExportFile.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.Normal;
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
            this.dtpDateStart.Day = new System.DateTime(1, 1, 1, 0, 0, 0, 0);
            this.dtpDateStart.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Flat;
            this.dtpDateStart.Format = IxmeTia.HostApplication.ZTDateMaskedTextBox.DateFormat.DateShort;
            this.dtpDateStart.HexBackColor = "#F3-F3-F3";
            this.dtpDateStart.HexBorderColor = "#A0-A0-A0";
            this.dtpDateStart.HexDisabledColor = "#C0-C0-C0";
            this.dtpDateStart.HexForeColor = "#00-00-00";
            this.dtpDateStart.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.dtpDateStart.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.dtpDateStart.ImageFromPathFile = "";
            this.dtpDateStart.ImageNullColor = System.Drawing.Color.White;
            this.dtpDateStart.Location = new System.Drawing.Point(20, 520);
            this.dtpDateStart.Multiline = false;
            this.dtpDateStart.Name = "dtpDateStart";
            this.dtpDateStart.Owner = null;
            this.dtpDateStart.Size = new System.Drawing.Size(200, 50);
            this.dtpDateStart.TabIndex = 22;
            this.dtpDateStart.Text = null;
            this.dtpDateStart.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.dtpDateStart.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.GLDimension_16px;
            this.dtpDateStart.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.RobotoCondensedBold;
            this.dtpDateStart.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.dtpDateStart.TextImageSeparator = 0;
            this.dtpDateStart.Transparent = false;
            this.dtpDateStart.UseCustomFormat = false;
            this.dtpDateStart.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.Normal;
            this.dtpDateStart.ValueChanged += new IxmeTia.HostApplication.ZTDateMaskedTextBox.ValueChangedEventHandler(this.dtpDateStart_ValueChanged);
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
            this.dtpDateEnd.Day = new System.DateTime(1, 1, 1, 0, 0, 0, 0);
            this.dtpDateEnd.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Flat;
            this.dtpDateEnd.Format = IxmeTia.HostApplication.ZTDateMaskedTextBox.DateFormat.DateShort;
            this.dtpDateEnd.HexBackColor = "#F3-F3-F3";
            this.dtpDateEnd.HexBorderColor = "#A0-A0-A0";
            this.dtpDateEnd.HexDisabledColor = "#C0-C0-C0";
            this.dtpDateEnd.HexForeColor = "#00-00-00";
            this.dtpDateEnd.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.dtpDateEnd.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.dtpDateEnd.ImageFromPathFile = "";
            this.dtpDateEnd.ImageNullColor = System.Drawing.Color.White;
            this.dtpDateEnd.Location = new System.Drawing.Point(260, 520);
            this.dtpDateEnd.Multiline = false;
            this.dtpDateEnd.Name = "dtpDateEnd";
            this.dtpDateEnd.Owner = null;
            this.dtpDateEnd.Size = new System.Drawing.Size(200, 50);
            this.dtpDateEnd.TabIndex = 23;
            this.dtpDateEnd.Text = null;
            this.dtpDateEnd.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.dtpDateEnd.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.GLDimension_16px;
            this.dtpDateEnd.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.RobotoCondensedBold;
            this.dtpDateEnd.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.dtpDateEnd.TextImageSeparator = 0;
            this.dtpDateEnd.Transparent = false;
            this.dtpDateEnd.UseCustomFormat = false;
            this.dtpDateEnd.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.Normal;
            this.dtpDateEnd.ValueChanged += new IxmeTia.HostApplication.ZTDateMaskedTextBox.ValueChangedEventHandler(this.dtpDateEnd_ValueChanged);
            // 
            // ExportTransactionsUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.dtpDateEnd);
            this.Controls.Add(this.dtpDateStart);
            this.Controls.Add(this.exportFileName);
            this.Controls.Add(this.lblExportFile);
            this.Controls.Add(this.btnExportStamps);
            this.Controls.Add(this.lblDateTo);
            this.Controls.Add(this.lblDateFrom);
            this.Name = "ExportTransactionsUI";
            this.Controls.SetChildIndex(this.lblDateFrom, 0);
            this.Controls.SetChildIndex(this.lblDateTo, 0);
            this.Controls.SetChildIndex(this.btnExportStamps, 0);
            this.Controls.SetChildIndex(this.lblExportFile, 0);
            this.Controls.SetChildIndex(this.exportFileName, 0);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.dtpDateStart, 0);
            this.Controls.SetChildIndex(this.dtpDateEnd, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
