/*
 * Shows a window with one button that, once the user confirms, writes the main application version
 * into the database backup info file and then reboots the terminal. The constructor that takes a
 * language and an access level sets the inactivity timeout from configuration. It also keeps the
 * access level so that the header button can reopen the maintenance menu with that same level.
 */
using System.ComponentModel;
using System.Windows.Forms;
using ZTGraphicLib.GraphicsObjects;
using CommonUtilities;
using CommonUtilities.Localization;
using ZTGraphicLib.Controls;
using System.IO;
using System;
using ZTUtilities;
using IxmeTia.HostApplication;

namespace IxmeTia.Applications.Config {
    public class ExportDatabaseUI : ZTBaseWindow {
        private System.ComponentModel.IContainer components;
        private int _accessLevel;
        private ZTControlText btnExportDB;

        public ExportDatabaseUI() {
            InitializeComponent();
        }

        public ExportDatabaseUI(string language, int accessLevel)
            : base("Configuration", language) {
            InitializeComponent();
            _accessLevel = accessLevel;
            _needThreadsSuspended = true;
            // The configured timeout is in seconds and is stored in milliseconds, so a setting of
            // 60 becomes 60000.
            _timeout = ZTConfiguration.Configuration.GetValueAsInt(ZTConfiguration.SectionDef.GENERAL,
                ZTConfiguration.ParamDef.CONF_UI_TIMEOUT_SEC) * 1000;
            lblWindowTitle.Visible = true;
        }

        public override void Translate() {
            base.Translate();
            lblWindowTitle.Text = GetApplicationStringLocalized("ExportDatabase", "Database snapshot");
            btnExportDB.Text = GetApplicationStringLocalized("btnExport", "Export");
        }

        private void btnHeaderDx2_Click(object sender, System.EventArgs e) {
            // The stored access level is passed on so that the maintenance menu opens with the
            // same rights this window was given.
            RequestNewWindow(typeof(MaintenanceMenuUI), string.Empty, _accessLevel);
        }

        private void btnExportDB_Click(object sender, System.EventArgs e) {
            bool confirm;
            // Only the question's return value decides whether to go on. When it is false, nothing
            // is written and no reboot takes place.
            if (!ShowMsgBoxQuestion(CommonUtilities.Localization.Localize.GetStringLocalized("MessageBox", "msgBoxTitleConfirmation", "Confirm"),
                GetApplicationStringLocalized("SystemRestartRequired", "This task requires system to restart. Do you want to proceed?"), out confirm)) {
                return;
            }

            // Passing false opens the file for overwrite rather than append, so the file holds
            // just the current version line. The using block closes and flushes the file before
            // the reboot below.
            using (StreamWriter sw = new StreamWriter(CommonUtilities.ConstantValues.Cvd.DATABASE_BACKUP_INFO_FILE_NAME, false)) {
                sw.WriteLine(ZTUtilities.VersioningControl.AssemblyInformation.MainApplicationVersion);
            }

            // The reboot comes last so that the version line is already on disk when the terminal
            // restarts.
            ZTUtilities.Utility.WinCE.RebootTerminal();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null)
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
            this.btnExportDB = new ZTGraphicLib.Controls.ZTControlText();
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
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            // 
            // btnExportDB
            // 
            this.btnExportDB.AllowScrolling = false;
            this.btnExportDB.AutosizeHeightToText = false;
            this.btnExportDB.AutoSizeToImage = false;
            this.btnExportDB.AutosizeWidthToText = false;
            this.btnExportDB.BorderThickness = new int[4];
            this.btnExportDB.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.btnExportDB.HexBackColor = "#D7-D7-D7";
            this.btnExportDB.HexBorderColor = "#A0-A0-A0";
            this.btnExportDB.HexDisabledColor = "#A9-A9-A9";
            this.btnExportDB.HexForeColor = "#54-54-54";
            this.btnExportDB.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.btnExportDB.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.btnExportDB.ImageFromPathFile = "";
            this.btnExportDB.ImageNullColor = System.Drawing.Color.White;
            this.btnExportDB.Location = new System.Drawing.Point(59, 288);
            this.btnExportDB.Multiline = false;
            this.btnExportDB.Name = "btnExportDB";
            this.btnExportDB.Size = new System.Drawing.Size(355, 52);
            this.btnExportDB.TabIndex = 3;
            this.btnExportDB.Text = "Export";
            this.btnExportDB.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopCenter;
            this.btnExportDB.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.btnExportDB.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.PORT_LANCO;
            this.btnExportDB.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.btnExportDB.TextImageSeparator = 0;
            this.btnExportDB.Transparent = false;
            this.btnExportDB.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.SingleLine;
            this.btnExportDB.Click += new System.EventHandler(this.btnExportDB_Click);
            // 
            // ExportDatabaseUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.btnExportDB);
            this.Name = "ExportDatabaseUI";
            this.Controls.SetChildIndex(this.btnExportDB, 0);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
