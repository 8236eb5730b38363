/*
 * Shows a maintenance window that writes the parameter delta file to a fixed path and reports the
 * outcome in a message box. The constructor fills the file field with the same constant that the
 * export button writes to, so the path on screen matches the file produced. Translate replaces the
 * placeholder texts set in InitializeComponent with localized strings. The right header button
 * returns to the maintenance menu and passes back the access level received at construction.
 */
using System;
using System.Windows.Forms;

using ZTGraphicLib;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTTransactions;
using ZTTransactions.Classes;
using ZTConfiguration;
using ZTConfiguration.ConfigDataObjects;

using CommonUtilities;
using CommonUtilities.Localization;
using IxmeTia.HostApplication;

namespace IxmeTia.Applications.Config
{
    public partial class ExportParametersUI : ZTBaseWindow
    {
        /// <summary>
        /// Received from the caller and handed back unchanged to MaintenanceMenuUI; stays 0 when
        /// the parameterless constructor is used.
        /// </summary>
        private int _accessLevel;

        public ExportParametersUI()
        {
            InitializeComponent();
        }

        public ExportParametersUI(string language, int accessLevel) : base("Configuration", language)
        {
            InitializeComponent();
            this._accessLevel = accessLevel;
            this._needThreadsSuspended = true;
            // The configured ceremony time is multiplied by 1000, so a configured value of 30
            // gives a timeout of 30000.
            this._timeout = ZTConfiguration.Configuration.GetValueAsInt(ZTBasicParameter.CONF_GENERAL, ZTBasicParameter.CONF_GENERAL_ELEM_CEREMONYTIME) * 1000;

            this.lblWindowTitle.Visible = true;
            this.exportFileName.Text = ConstantValues.Cvd.PARAMS_DELTA_EXPORT_FILE;
        }

        public override void Translate()
        {
            base.Translate();

            this.lblWindowTitle.Text = GetApplicationStringLocalized("ExportParameters", "Export parameters");
            this.lblExportFile.Text = GetApplicationStringLocalized("exportParametersTo", "Export parameters to");
            this.btnExportParameters.Text = GetApplicationStringLocalized("btnExport", "Export");
        }

        #region Event handlers

        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            RequestNewWindow(typeof(MaintenanceMenuUI), string.Empty, new object[] { this._accessLevel });
        }

        private void btnExportParameters_Click(object sender, EventArgs e)
        {
            bool pressedYes;

            // The boolean from the configuration layer alone picks the message: success shows the
            // info box, failure the error box, and nothing else follows either way.
            if (ZTConfiguration.Configuration.CreateDeltaParamsFile(ConstantValues.Cvd.PARAMS_DELTA_EXPORT_FILE))
            {
                ShowMsgBoxInfo(GetApplicationStringLocalized("FileSaved", "File saved !"), out pressedYes);
            }
            else
            {
                ShowMsgBoxError(GetApplicationStringLocalized("FileSavingError", "Error saving file !"), out pressedYes);
            }
        }
        #endregion
    }
}
