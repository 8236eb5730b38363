/*
 * A configuration window for entering a license key and listing the modules the current license
 * enables. On load and after a save, LoadEnabledModules rebuilds the module list from the license
 * checks, hides the on-screen keyboard and clears the key box. The second header button opens the
 * maintenance menu window, passing on the access level received by the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CommonUtilities;
using CommonUtilities.BSP;
using CommonUtilities.OS;
using IxmeTia.HostApplication;
using IxmeTia.Licensing;
using ZTConfiguration;
using ZTGraphicLib;
using ZTGraphicLib.GraphicsObjects;
using ZTGraphicLib.Controls;

namespace IxmeTia.Applications.Config    
{
    public partial class LicensesUI : ZTBaseWindow
    {
        /// <summary>
        /// Kept only so it can be handed on to the maintenance menu window when leaving.
        /// </summary>
        int accessLevel;

        public LicensesUI()
        {
            // For this inherited window
            InitializeComponent();
        }

        public LicensesUI(string language, int accessLevel) : base("Configuration", language)
        {
            // For this inherited window
            InitializeComponent();
            this.accessLevel = accessLevel;
            _needThreadsSuspended = true;
            // How much time can this window live?
            this._timeout = Configuration.GetValueAsInt(SectionDef.WINDOWS_LIFETIME, ParamDef.WINDOW_CONFIG) * 1000;

            // UID
            lblWindowTitle.Text = "UID = " + BspId.GetUniqueId();
        }

        private void LicensesUI_Load(object sender, EventArgs e)
        {
            // Fill label
            LoadEnabledModules();
        }

        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            RequestNewWindow(typeof(MaintenanceMenuUI), string.Empty, accessLevel);
        }

        /// <summary>
        /// Save license key
        /// </summary>
        private void btnHeaderDx1_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only input is ignored silently, with no error shown.
            if (txtKey.Text.Trim() == string.Empty)
                return;

            // Set key
            bool result;
            // When the key is rejected, the list is refreshed only if the message box leaves
            // result false; otherwise the typed key stays in the box.
            if (!IxmeTia.Licensing.License.SetLicenseKey(this.txtKey.Text))
            {
                // License not valid
                ShowMsgBoxError(GetApplicationStringLocalized("KeyNotValid", "License key is not valid."), out result);
                if (result)
                    return;
            }

            // Fill label
            LoadEnabledModules();
        }

        private void LoadEnabledModules()
        {
            // Walks every GenericModuleID value and keeps those the license reports as enabled.
            List<GenericModuleID> modules = EnumHelper.GetValues(typeof(GenericModuleID)).ConvertAll(
                mod => ((GenericModuleID)mod)).Where(mod => IxmeTia.Licensing.License.CheckModuleLicensed(mod)).ToList();
            lblModules.Text = string.Empty;
            foreach (GenericModuleID module in modules)
            {
                // Totalizer is listed by name alone; every other module is shown as "code = name",
                // one per line.
                if (module == GenericModuleID.Totalizer)
                    lblModules.Text += string.Format("{0}\n", module.ToString());
                else
                    lblModules.Text += string.Format("{0} = {1}\n", ApplicationModuleLicense.GetModuleCode(module), module.ToString());
            }

            Sip.HideSip();

            // Clearing happens on every refresh, including the first one at load.
            txtKey.Text = string.Empty;
        }

        private void lblModules_MouseDown(object sender, MouseEventArgs e)
        {
            // hide keyboard
            Sip.HideSip();
        }

        /// <summary>
        /// Any key press on the window moves focus to the key box.
        /// </summary>
        private void LicensesUI_KeyDown(object sender, KeyEventArgs e)
        {
            // Give the focus to the key text box
            txtKey.Focus();
        }
    }
}
