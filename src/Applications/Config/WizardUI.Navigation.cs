/*
 * Runs a paged configuration wizard. The window builds an ordered list of pages, each pairing a
 * panel with load, save and change-check delegates, and shows one page at a time through
 * currentVisiblePanelIndex. The arrow handlers move that index only after the current page agrees
 * to drop unsaved edits, then SetNextPanelVisible loads and raises the new page. The header
 * buttons either save the current page or leave the window, and leaving offers a restart if any
 * save succeeded. A one-second timer keeps the clock, time picker and IP fields current. The form
 * factor read in the constructor decides which pages and which of the paired duplicate controls
 * are used by every later handler.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;

using ZTUtilities;
using ZTUtilities.Logging;
using ZTConfiguration;

using CommonUtilities;
using CommonUtilities.ExtensionMethods;
using CommonUtilities.OS;
using CommonUtilities.Localization;
using CommonUtilities.BSP;

using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;

using ZTTransactions;

namespace IxmeTia.Applications.Config
{
    public partial class WizardUI : IxmeTia.HostApplication.ZTBaseWindow
    {
        #region Structures
        /// <summary>
        /// One wizard page: its localized title, the panel to raise, and three callbacks. SaveData
        /// and CheckParametersChanged are read as booleans, meaning save succeeded and current page
        /// has unsaved edits; the value returned by LoadData is ignored.
        /// </summary>
        private struct WizardPanel
        {
            public string Name;
            public ZTUserControlBase Panel;
            public PanelDelegate SaveData;
            public PanelDelegate LoadData;
            public PanelDelegate CheckParametersChanged;

            public WizardPanel(string _name, ZTUserControlBase _panel, PanelDelegate _saveData, PanelDelegate _loadData, PanelDelegate _checkParametersChanged)
            {
                Name = _name;
                Panel = _panel;
                SaveData = _saveData;
                LoadData = _loadData;
                CheckParametersChanged = _checkParametersChanged;
            }
        }
        #endregion
        #region Private members
        /// <summary>
        /// Index into wizardPanels of the page on screen. It stays -1 until AddWizardPanels sets it
        /// to 0, so nothing may index the list with it before OnLoad has run.
        /// </summary>
        int currentVisiblePanelIndex = -1;
        #endregion
        #region Constructors
        public WizardUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the full constructor with access level 5, then overwrites the timeout that
        /// constructor read from configuration with 0.
        /// </summary>
        public WizardUI(string language)
            : this(language, 5)
        {
            this._timeout = 0;
        }

        public WizardUI(string language, int _accessLevel)
            : base("Configuration", language)
        {
            InitializeComponent();

            // The configured value is multiplied by 1000 before it is stored, so a configured 30
            // becomes 30000.
            _timeout = ZTConfiguration.Configuration.GetValueAsInt(SectionDef.Terminal, ApplicationSpecificParamDef.isConfigTimeout) * 1000;
            _needThreadsSuspended = true;
            accessLevel = _accessLevel;

            // The rest of the class branches on isZTMS: it picks the page set, the DNS fields used
            // for DHCP and saving, and which volume and brightness combos drive the hardware.
            isZTMS = BspFormFactor.GetFormFactor() == FormFactors.ZTMS;

            // The DNS and Device panels are hidden here because AddWizardPanels adds them to the
            // page list only on this form factor.
            if (!isZTMS)
            {
                pnlDNS.Visible = false;
                pnlDevice.Visible = false;
            }

            // The list is created here but filled in OnLoad, because page titles are localized and
            // the pages are built after the base window has loaded.
            wizardPanels = new System.Collections.Generic.List<WizardPanel>();

            // Ticks every 1000 ms. refreshDataTmr_Tick also reads this interval to decide how far
            // to advance the time picker.
            refreshDataTmr = new ZTUtilities.Timers.Timer(1000);
            refreshDataTmr.Tick += new EventHandler(refreshDataTmr_Tick);
            refreshDataTmr.Start();

            chkUseProxy.CheckStateChanged += new EventHandler(chkUseProxy_CheckStateChanged);
            chkDhcp.CheckStateChanged += new EventHandler(chkDhcp_CheckStateChanged);

            // Only one combo of each pair gets the handler, so the other combo of the pair never
            // changes the volume or brightness.
            if (isZTMS)
                cmbVolumeDevice.SelectedIndexChanged += new EventHandler(cmbVolume_SelectedIndexChanged);
            else
                cmbVolume.SelectedIndexChanged += new EventHandler(cmbVolume_SelectedIndexChanged);

            if (isZTMS)
                cmbBrightnessDevice.SelectedIndexChanged += new EventHandler(cmbBrightness_SelectedIndexChanged);
            else
                cmbBrightness.SelectedIndexChanged += new EventHandler(cmbBrightness_SelectedIndexChanged);

            // The three portal buttons and the dial button all take the same configured printing
            // color as their background.
            btnConnectionTestHRPortal.HexBackColor = ZTConfiguration.Configuration.GetValue(SectionDef.Printing, PrintParamDef.zgPrnOpenColor);
            btnRegistration.HexBackColor = ZTConfiguration.Configuration.GetValue(SectionDef.Printing, PrintParamDef.zgPrnOpenColor);
            btnConnectionTestZGate.HexBackColor = ZTConfiguration.Configuration.GetValue(SectionDef.Printing, PrintParamDef.zgPrnOpenColor);

            btnDial.HexBackColor = ZTConfiguration.Configuration.GetValue(SectionDef.Printing, PrintParamDef.zgPrnOpenColor);
        }
        #endregion
        #region Control Events
        /// <summary>
        /// Pages are built only after base.OnLoad. The keyboard handlers are attached last, once
        /// currentVisiblePanelIndex points at a real page, because both handlers index wizardPanels
        /// with it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            base.Transparent = false;
            AddWizardPanels();

            Sip.SIPShowed += new EventHandler(SIP_SIPShowed);
            Sip.SIPHidden += new EventHandler(SIP_SIPHidden);
        }

        /// <summary>
        /// Restores the height saved by SetNextPanelVisible. Because the arrow handlers hide the
        /// keyboard before changing pages, the saved height still belongs to the page being
        /// resized.
        /// </summary>
        void SIP_SIPHidden(object sender, EventArgs e)
        {
            wizardPanels[currentVisiblePanelIndex].Panel.Height = panelHeight;
        }

        /// <summary>
        /// Shrinks the visible panel by the keyboard's height so the keyboard does not cover it.
        /// The original height is not kept here; SIP_SIPHidden puts back panelHeight instead.
        /// </summary>
        void SIP_SIPShowed(object sender, EventArgs e)
        {
            wizardPanels[currentVisiblePanelIndex].Panel.Height = wizardPanels[currentVisiblePanelIndex].Panel.Height - Sip.Bounds.Height;
        }

        /// <summary>
        /// Rebuilds the page list in display order; the list order is the navigation order of the
        /// arrows. Both form factors end up with seven pages. One form factor shows Date and Time,
        /// Network, DNS, Proxy, System, Device and HRPortal. The other shows Date and Time,
        /// Network, Proxy, System, GPRS, Z-Gate and HRPortal. The Clear call keeps a second call
        /// from duplicating pages.
        /// </summary>
        private void AddWizardPanels()
        {
            wizardPanels.Clear();
            wizardPanels.Add(new WizardPanel(GetApplicationStringLocalized("DateTimePanel", "Date and Time"), pnlDateTime, new PanelDelegate(SaveDateTime), new PanelDelegate(LoadDateTime), new PanelDelegate(CheckDateTime)));
            wizardPanels.Add(new WizardPanel(GetApplicationStringLocalized("NetworkPanel", "Network Settings"), pnlNetwork, new PanelDelegate(SaveNetwork), new PanelDelegate(LoadNetwork), new PanelDelegate(CheckNetwork)));
            if (isZTMS)
                wizardPanels.Add(new WizardPanel(GetApplicationStringLocalized("DNSPanel", "DNS Settings"), pnlDNS, new PanelDelegate(SaveDNS), new PanelDelegate(LoadDNS), new PanelDelegate(CheckDNS)));

            wizardPanels.Add(new WizardPanel(GetApplicationStringLocalized("ProxyPanel", "Proxy Settings"), pnlProxy, new PanelDelegate(SaveProxy), new PanelDelegate(LoadProxy), new PanelDelegate(CheckProxy)));
            wizardPanels.Add(new WizardPanel(GetApplicationStringLocalized("SystemPanel", "System Settings"), pnlSystem, new PanelDelegate(SaveSystem), new PanelDelegate(LoadSystem), new PanelDelegate(CheckSystem)));
            if (isZTMS)
                wizardPanels.Add(new WizardPanel(GetApplicationStringLocalized("DevicePanel", "Device Settings"), pnlDevice, new PanelDelegate(SaveDevice), new PanelDelegate(LoadDevice), new PanelDelegate(CheckDevice)));
            if (!isZTMS)
                wizardPanels.Add(new WizardPanel(GetApplicationStringLocalized("GPRS", "GPRS Entry"), pnlGPRS, new PanelDelegate(SaveGPRS), new PanelDelegate(LoadGPRS), new PanelDelegate(CheckGPRS)));
            if (!isZTMS)
                wizardPanels.Add(new WizardPanel(GetApplicationStringLocalized("ZGatePanel","Z-Gate"), pnlZGate, new PanelDelegate(SaveZGateParam), new PanelDelegate(LoadZGateParam), new PanelDelegate(CheckZGateParam)));
            wizardPanels.Add(new WizardPanel(GetApplicationStringLocalized("HRPortalPanel", "HRPortal"), pnlHRPortal, new PanelDelegate(SaveHRPortalParam), new PanelDelegate(LoadHRPortalParam), new PanelDelegate(CheckHRPortalParam)));

            // Resets to the first page and shows it. This also calls its LoadData, so the first
            // page is filled before the user sees it.
            currentVisiblePanelIndex = 0;
            SetNextPanelVisible();
        }

        private void SetNextPanelVisible()
        {
            // The callers hide the keyboard before changing the index, so the height restored by
            // the keyboard handlers belongs to the page being left, and panelHeight below belongs
            // to the page that is being shown.

            wizardPanels[currentVisiblePanelIndex].LoadData();

            // Refreshes the page's fields from its LoadData before the title and z-order change,
            // so the page appears with current values.
            lblWindowTitle.Text = wizardPanels[currentVisiblePanelIndex].Name;
            wizardPanels[currentVisiblePanelIndex].Panel.BringToFront();
            // Records the page's full height before any keyboard resize. SIP_SIPHidden restores
            // this value later.
            panelHeight = wizardPanels[currentVisiblePanelIndex].Panel.Height;

            // Arrow visibility marks the list ends. With seven pages, index 0 hides the left arrow
            // and index 6 hides the right arrow. Any index in between shows both.
            if (currentVisiblePanelIndex == 0)
                leftArrowImage.Visible = false;
            else
                leftArrowImage.Visible = true;

            if (currentVisiblePanelIndex == wizardPanels.Count - 1)
                rightArrowImage.Visible = false;
            else
                rightArrowImage.Visible = true;
        }

        /// <summary>
        /// Runs once per second while the window is open. It rewrites the date, time and IP fields,
        /// so edits to those text boxes do not last.
        /// </summary>
        void refreshDataTmr_Tick(object sender, EventArgs e)
        {
            txtCurrentDate.Text = Localize.GetLocalizedDateTime(DateTime.Today, DateTimeFormat.ZTDateFormat);
            txtCurrentTime.Text = Localize.GetLocalizedDateTime(DateTime.Now, DateTimeFormat.ZTdddddHMS);
            // Advances the picker by Interval / 1000 whole seconds, computed in integer
            // arithmetic. At 1000 ms that is 1 second per tick, so a time the user picked keeps
            // running forward from the value entered.
            dtpTime.Value = dtpTime.Value.AddSeconds(refreshDataTmr.Interval / 1000);

            // Re-reads the address on every tick, so a DHCP renewal or a static change done by
            // SaveNetwork shows up within a second.
            txtCurrentIp.Text = NetworkInterfacesInfo.GetIpAddress();
        }

        /// <summary>
        /// Detaches the keyboard handlers and stops the timer. Removal works with new delegate
        /// objects because delegates compare by target and method. After Dispose the timer must not
        /// be restarted.
        /// </summary>
        void WizardUI_Closing(object sender, EventArgs e)
        {
            Sip.SIPShowed -= new EventHandler(SIP_SIPShowed);
            Sip.SIPHidden -= new EventHandler(SIP_SIPHidden);

            refreshDataTmr.Stop();
            refreshDataTmr.Dispose();
        }

        /// <summary>
        /// Leaves the wizard for MaintenanceMenuUI with the same access level. The question appears
        /// only if some page was saved during this session.
        /// </summary>
        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            if (someDataSaved)
            {
                bool tmpDismiss;
                // A true answer reboots the application and skips navigation. A dismissed dialog
                // stays on the wizard. Any other answer falls through to the maintenance menu
                // without restarting.
                if (ShowMsgBoxQuestion(GetApplicationStringLocalized("restart", "Application restart"),
                                                GetApplicationStringLocalized("restartRequested", "Some parameters you changed\nrequests application restart.\nDo you want to restart now?"),
                                                out tmpDismiss))
                {
                    ZTUtilities.Utility.WinCE.RebootApplication();
                    return;
                }
                else if (tmpDismiss)
                {
                    return;
                }
            }
            RequestNewWindow(typeof(MaintenanceMenuUI), string.Empty, accessLevel);
        }

        /// <summary>
        /// Saves only the page on screen. Other pages keep their edits until the user moves to them
        /// and saves.
        /// </summary>
        private void btnHeaderDx1_Click(object sender, EventArgs e)
        {
            bool _saveSucceded = wizardPanels[currentVisiblePanelIndex].SaveData();
            // Once any save succeeds the flag stays true, so a later failed save cannot clear the
            // restart prompt.
            someDataSaved = _saveSucceded || someDataSaved;
            if (_saveSucceded)
            {
                // reload currentVisiblePanel graphic	
                wizardPanels[currentVisiblePanelIndex].LoadData();
            }
        }

        /// <summary>
        /// Steps back one page. The step happens only if there is a previous page and
        /// CheckParametersNotSaved allows leaving. The keyboard is hidden before the index changes,
        /// as SetNextPanelVisible expects.
        /// </summary>
        private void leftArrowImage_Click(object sender, EventArgs e)
        {
            if (wizardPanels.Count > 0 && currentVisiblePanelIndex > 0 && CheckParametersNotSaved())
            {
                Sip.HideSip();
                --currentVisiblePanelIndex;
                SetNextPanelVisible();
            }
        }

        /// <summary>
        /// Steps forward one page under the same conditions as the left arrow. The upper bound
        /// keeps the index at most Count - 1, so on the last page the click does nothing.
        /// </summary>
        private void rightArrowImage_Click(object sender, EventArgs e)
        {
            if (wizardPanels.Count > 0 && currentVisiblePanelIndex < wizardPanels.Count - 1 && CheckParametersNotSaved())
            {
                Sip.HideSip();
                ++currentVisiblePanelIndex;
                SetNextPanelVisible();
            }
        }
        #endregion

        #region NetworkEvents

        /// <summary>
        /// All proxy detail fields follow the checkbox together, so they are editable only while a
        /// proxy is in use.
        /// </summary>
        private void chkUseProxy_CheckStateChanged(object sender, EventArgs e)
        {
            txtProxyAddress.Enabled = chkUseProxy.Checked;
            txtProxyPort.Enabled = chkUseProxy.Checked;
            txtProxyUser.Enabled = chkUseProxy.Checked;
            txtProxyPassword.Enabled = chkUseProxy.Checked;
            chkBypassOnLocal.Enabled = chkUseProxy.Checked;
        }

        /// <summary>
        /// Static address fields are editable only when DHCP is off. The DNS fields toggled here
        /// are the ones that live on the page used for this form factor, matching where SaveNetwork
        /// and SaveDNS read them.
        /// </summary>
        private void chkDhcp_CheckStateChanged(object sender, EventArgs e)
        {
            txtIpAddress.Enabled = !chkDhcp.Checked;
            txtSubnetMask.Enabled = !chkDhcp.Checked;
            txtGateway.Enabled = !chkDhcp.Checked;
            if (isZTMS)
            {
                txtPrimaryDnsPnlDNS.Enabled = !chkDhcp.Checked;
                txtSecondaryDnsPnlDNS.Enabled = !chkDhcp.Checked;
                txtDnsSuffixPnlDNS.Enabled = !chkDhcp.Checked;
            }
            else
            {
                txtPrimaryDns.Enabled = !chkDhcp.Checked;
                txtSecondaryDns.Enabled = !chkDhcp.Checked;
                txtDnsSuffix.Enabled = !chkDhcp.Checked;
            }
        }
        #endregion

        #region SystemEvents

        /// <summary>
        /// The selected item's text must parse as an integer. It is applied to the hardware at
        /// once, not when the System page is saved.
        /// </summary>
        private void cmbVolume_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isZTMS)
                Volume.SetVolume(int.Parse(cmbVolumeDevice.SelectedItem.ToString()));
            else
                Volume.SetVolume(int.Parse(cmbVolume.SelectedItem.ToString()));
        }

        /// <summary>
        /// Works like the volume handler: it parses the selected text of the active combo and sets
        /// the power-on brightness immediately.
        /// </summary>
        private void cmbBrightness_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isZTMS)
                BspPowerManagement.SetCurrentPowerOnBrightness(int.Parse(cmbBrightnessDevice.SelectedItem.ToString()));
            else
                BspPowerManagement.SetCurrentPowerOnBrightness(int.Parse(cmbBrightness.SelectedItem.ToString()));
        }
        #endregion

        #region DeviceEvents

        /// <summary>
        /// Changing the entry disables dialing, clears the status and detaches the status handler
        /// from the previous entry, so events from that entry no longer update this page.
        /// </summary>
        private void cmbGprsEntry_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnDial.Enabled = false;
            lblConnectionStatus.Text = string.Empty;
            if (currentEntry != null)
                currentEntry.DialConnectionStatusChanged -= new CommonUtilities.RAS.DialConnectionStatusChangedEventHandler(currentEntry_DialConnectionStatusChanged);
        }

        /// <summary>
        /// Status callback for the entry created by btnDial_Click. A failed result hangs the line
        /// up and re-enables dialing. A successful result shows the reported status.
        /// </summary>
        void currentEntry_DialConnectionStatusChanged(object sender, CommonUtilities.RAS.RasConnectionStatus status, CommonUtilities.RAS.RasResult result)
        {
            if (result != CommonUtilities.RAS.RasResult.SUCCESS)
            {
                lblConnectionStatus.HexForeColor = "#FF-00-00";
                lblConnectionStatus.Text = result.ToString() + ", hangup..";
                // On a failed result the connection is hung up. If the hangup also fails, the
                // label shows the hangup error instead of the dial result, and that error is
                // logged.
                CommonUtilities.RAS.RasResult errorHangup = currentEntry.Hangup();
                if (errorHangup != CommonUtilities.RAS.RasResult.SUCCESS)
                {
                    ZTUtilities.Logging.LogWriter.WriteLogEntry("RAS Hangup error: " + errorHangup, LogLevel.logERROR);
                    lblConnectionStatus.Text = "Hangup " + errorHangup.ToString();
                }
                else
                    lblConnectionStatus.Text = result.ToString();
                btnDial.Enabled = true;
                return;
            }
            // On success the label shows the connection status. The dial button is re-enabled only
            // on the CONNECTED and DISCONNECTED states, so it stays disabled during intermediate
            // dialing states.
            lblConnectionStatus.HexForeColor = "#69-69-69";
            lblConnectionStatus.Text = status.ToString();
            if (status == CommonUtilities.RAS.RasConnectionStatus.CONNECTED || status == CommonUtilities.RAS.RasConnectionStatus.DISCONNECTED)
            {
                btnDial.Enabled = true;
            }
        }

        /// <summary>
        /// Builds a fresh entry from the combo's selected text and subscribes the status handler
        /// before any hangup or dial, so every later status change reaches the label.
        /// </summary>
        private void btnDial_Click(object sender, EventArgs e)
        {
            currentEntry = new CommonUtilities.RAS.RasEntry(cmbGprsEntry.SelectedItem.ToString(), true);
            currentEntry.DialConnectionStatusChanged += new CommonUtilities.RAS.DialConnectionStatusChangedEventHandler(currentEntry_DialConnectionStatusChanged);

            //First of all try to close the connection.
            if (currentEntry.Connection != null)
            {
                btnDial.Enabled = false;
                lblConnectionStatus.Text = "Hangup..";
                // An existing connection is hung up first. If that fails, the error is shown,
                // dialing is re-enabled and TryDial is never reached.
                CommonUtilities.RAS.RasResult error = currentEntry.Hangup();
                if (error != CommonUtilities.RAS.RasResult.SUCCESS)
                {
                    ZTUtilities.Logging.LogWriter.WriteLogEntry("RAS Hangup error: " + error, LogLevel.logERROR);
                    lblConnectionStatus.HexForeColor = "#FF-00-00";
                    lblConnectionStatus.Text = "Hangup " + error.ToString();
                    btnDial.Enabled = true;
                    return;
                }
            }
            // The button stays disabled until currentEntry_DialConnectionStatusChanged reports a
            // final state or an error.
            btnDial.Enabled = false;
            ZTUtilities.Logging.LogWriter.WriteLogEntry("Starting RAS Dial on " + currentEntry.Name, LogLevel.logVERBOSE);
            currentEntry.TryDial();
        }

        #endregion

        #region HRPortalEvents

        /// <summary>
        /// Tests the HR portal connection with the window disabled. The finally block always calls
        /// ResumeWindow, so the window comes back even if validation fails or the call throws.
        /// </summary>
        private void btnTestConnectionHRPortal_Click(object sender, EventArgs e)
        {
            DisableWindow();
            try
            {
                // Both fields must validate. If either fails, nothing is tested and the button
                // text is left unchanged.
                if (txtMasterUrlHRPortal.Validate() && txtSPCompanyHRPortal.Validate())
                {
                    btnConnectionTestHRPortal.Text = GetApplicationStringLocalized("Testing", "Testing...");
                    string error = string.Empty;
                    bool isConnected = ZTTransactionsManager.HRPortalTestConnection(ref error);
                    // Messages shorter than 38 characters keep the larger X7 font. Longer ones
                    // switch to X6, and the first " - " is replaced by a line break so the text
                    // can wrap across two lines.
                    if (error.Length < 38)
                    {
                        lblConnectionTestResultHRPortal.TextDimension = FontDimension.X7;
                    }
                    else
                    {
                        error = error.ReplaceFirstOccurence(" - ", "\n");
                        lblConnectionTestResultHRPortal.TextDimension = FontDimension.X6;
                    }
                    // The label text is always the returned message. Only its color tells success
                    // from failure.
                    if (isConnected)
                        lblConnectionTestResultHRPortal.HexForeColor = "#69-69-69";
                    else
                        lblConnectionTestResultHRPortal.HexForeColor = "#FF-00-00";

                    lblConnectionTestResultHRPortal.Text = error;
                    btnConnectionTestHRPortal.Text = GetApplicationStringLocalized("TestConnection", "Connection Test");
                }
            }
            finally
            {
                this.ResumeWindow();
            }
        }

        /// <summary>
        /// Attempts terminal registration under the same disable, validate and format steps as the
        /// connection test. A return value of 0 counts as success.
        /// </summary>
        private void btnRegistration_Click(object sender, EventArgs e)
        {
            DisableWindow();
            try
            {
                if (txtMasterUrlHRPortal.Validate() && txtSPCompanyHRPortal.Validate())
                {
                    btnRegistration.Text = GetApplicationStringLocalized("Registering", "Trying Registration...");
                    string error;
                    int regResult = ZTTransactions.HRPortal.Registration.TryTerminalRegistration(out error);
                    if (error.Length < 38)
                    {
                        lblRegistrationResult.TextDimension = FontDimension.X7;
                    }
                    else
                    {
                        error = error.ReplaceFirstOccurence(" - ", "\n");
                        lblRegistrationResult.TextDimension = FontDimension.X6;
                    }
                    if (regResult == 0)
                        lblRegistrationResult.HexForeColor = "#69-69-69";
                    else
                        lblRegistrationResult.HexForeColor = "#FF-00-00";

                    lblRegistrationResult.Text = error;
                    btnRegistration.Text = GetApplicationStringLocalized("TerminalRegistration", "Terminal Registration");
                }
            }
            finally
            {
                this.ResumeWindow();
            }
        }

        /// <summary>
        /// The portal address and company fields are editable only while the portal is enabled.
        /// </summary>
        private void chkHRPortalEnabled_CheckStateChanged(object sender, EventArgs e)
        {
            txtMasterUrlHRPortal.Enabled = chkHRPortalEnabled.Checked;
            txtSPCompanyHRPortal.Enabled = chkHRPortalEnabled.Checked;
        }

        /// <summary>
        /// Any change to the portal data disables the test and registration buttons and clears both
        /// result labels, so a result shown on screen never belongs to older data.
        /// </summary>
        private void HRPortal_DataChanged(object sender, EventArgs e)
        {
            btnConnectionTestHRPortal.Enabled = false;
            btnRegistration.Enabled = false;
            lblConnectionTestResultHRPortal.Text = string.Empty;
            lblRegistrationResult.Text = string.Empty;
        }
        #endregion

        #region ZGate Events

        /// <summary>
        /// Z-Gate version of the connection test. Only the master URL is validated, and the same
        /// 38-character rule picks the font size and line break.
        /// </summary>
        private void btnTestConnectionZGate_Click(object sender, EventArgs e)
        {
            DisableWindow();
            try
            {
                if (txtMasterUrlZGate.Validate())
                {
                    btnConnectionTestZGate.Text = GetApplicationStringLocalized("Testing", "Testing...");
                    string errorZGate = string.Empty;
                    bool isConnectedZGate = ZTTransactionsManager.ZGateTestConnection(ref errorZGate);
                    if (errorZGate.Length < 38)
                    {
                        lblConnectionTestResultZGate.TextDimension = FontDimension.X7;
                    }
                    else
                    {
                        errorZGate = errorZGate.ReplaceFirstOccurence(" - ", "\n");
                        lblConnectionTestResultZGate.TextDimension = FontDimension.X6;
                    }
                    if (isConnectedZGate)
                        lblConnectionTestResultZGate.HexForeColor = "#69-69-69";
                    else
                        lblConnectionTestResultZGate.HexForeColor = "#FF-00-00";

                    lblConnectionTestResultZGate.Text = errorZGate;
                    btnConnectionTestZGate.Text = GetApplicationStringLocalized("TestConnection", "Connection Test");
                }
            }
            finally
            {
                this.ResumeWindow();
            }
        }

        /// <summary>
        /// The Z-Gate address is editable only while Z-Gate is enabled.
        /// </summary>
        private void chkZGateEnabled_CheckStateChanged(object sender, EventArgs e)
        {
            txtMasterUrlZGate.Enabled = chkZGateEnabled.Checked;
        }

        /// <summary>
        /// Editing Z-Gate data disables its test button and clears the last result.
        /// </summary>
        private void ZGate_DataChanged(object sender, EventArgs e)
        {
            btnConnectionTestZGate.Enabled = false;
            lblConnectionTestResultZGate.Text = string.Empty;
        }
        #endregion

        #region Utility functions

        /// <summary>
        /// Shared success message used by the save methods after they apply settings. The dismiss
        /// flag is ignored.
        /// </summary>
        private void DisplayOk()
        {
            bool tmpDismiss;
            ShowMsgBoxInfo(GetApplicationStringLocalized("ParamSaved", "Parameters successfully saved"),
                                            out tmpDismiss);
        }
        private void DisplayError()
        {
            bool tmpDismiss;
            ShowMsgBoxError(GetApplicationStringLocalized("ErrorSaving", "An error occurred while\nsaving parameters"),
                                            out tmpDismiss);
        }

        /// <summary>
        /// Returns true when navigation may go ahead. That happens when the page reports no unsaved
        /// changes, or when the user answers the warning with true. The question is asked only if
        /// the page reports changes.
        /// </summary>
        private bool CheckParametersNotSaved()
        {
            bool tmpDismiss;
            return !wizardPanels[currentVisiblePanelIndex].CheckParametersChanged() ||
                ShowMsgBoxQuestion(Localize.GetStringLocalized("MessageBox", "msgBoxTitleWarning", "Warning"),
                                                GetApplicationStringLocalized("WarningNotSaved", "One or more parameters not saved.\nProceed with the next page?"),
                                                out tmpDismiss);
        }
        #endregion

        #region WindowBase overrides
        /// <summary>
        /// Besides the base behaviour, it forces the three portal and Z-Gate buttons to repaint.
        /// Every test and registration handler calls this from its finally block after changing
        /// button text.
        /// </summary>
        public override void ResumeWindow()
        {
            base.ResumeWindow();
            btnConnectionTestZGate.InvalidateControlArea();
            btnRegistration.InvalidateControlArea();
            btnConnectionTestHRPortal.InvalidateControlArea();
            btnConnectionTestZGate.Refresh();
            btnRegistration.Refresh();
            btnConnectionTestHRPortal.Refresh();
        }

        #endregion

        #region Wizard functions

        /// <summary>
        /// Applies the date, time, daylight-saving flag and time zone from the page. It always
        /// reports success and always shows the success message.
        /// </summary>
        bool SaveDateTime()
        {
            int uiMs = 0;
            DateTime dtPickerDate = dtpDate.Value;
            // Only the calendar date is taken from dtpDate and only the time of day from dtpTime.
            // For example, the picked date at midnight plus a time of 14:30:00 gives that date at
            // 14:30:00.
            DateTime dateToSet = dtPickerDate.Date;
            SysTime.UpdateSystemTime(uiMs, dateToSet.Add(dtpTime.Value.TimeOfDay));
            SysTime.AutoDST = chkAutoDST.Checked;
            // The combo's selected text is passed as the time zone name, so a selection must
            // exist.
            SysTime.SetTimeZone(cmbTimeZone.SelectedItem.ToString());

            // Clears the culture's cached data, which includes cached time zone information, so
            // later local-time formatting in this process uses the new settings.
            System.Globalization.CultureInfo.CurrentCulture.ClearCachedData();

            DisplayOk();
            return true;
        }

        /// <summary>
        /// Saves the network page. A static setup is written only after every required field
        /// validates; with DHCP on, DHCP is simply enabled. Either way the IP is renewed and a
        /// message shown.
        /// </summary>
        bool SaveNetwork()
        {
            bool validation = false;
            if (!chkDhcp.Checked)
            {
                validation = txtIpAddress.Validate();
                validation = validation && txtSubnetMask.Validate();
                validation = validation && txtGateway.Validate();
                // On the other form factor the DNS fields are saved here. Where the DNS page
                // exists, SaveDNS writes them instead.
                if (!isZTMS)
                {
                    validation = validation && txtPrimaryDns.Validate();
                    validation = validation && txtSecondaryDns.Validate();
                }

                // Nothing is written unless all checks pass, so a single invalid field leaves
                // every setting as it was.
                if (validation)
                {
                    NetworkInterfacesInfo.DhcpEnabled = false;
                    NetworkInterfacesInfo.IpAddress = txtIpAddress.Text;
                    NetworkInterfacesInfo.SubnetMask = txtSubnetMask.Text;
                    NetworkInterfacesInfo.DefaultGateway = txtGateway.Text;
                    if (!isZTMS)
                    {
                        NetworkInterfacesInfo.PrimaryDns = txtPrimaryDns.Text;
                        NetworkInterfacesInfo.SecondaryDns = txtSecondaryDns.Text;
                        NetworkInterfacesInfo.PrimaryDomain = txtDnsSuffix.Text;
                    }
                }
            }
            else
            {
                // With DHCP on, no fields are validated and the static values on screen are not
                // written.
                validation = true;
                NetworkInterfacesInfo.DhcpEnabled = true;
            }

            if (validation)
            {
                // Renews the address only after a successful save. The timer then shows the new
                // address within a second.
                NetworkInterfacesInfo.IpRenew();
                DisplayOk();
            }
            else
                DisplayError();

            return validation;
        }

        /// <summary>
        /// Saves the separate DNS page. With DHCP off, the two server addresses must validate
        /// before the servers and suffix are written. With DHCP on, it only enables DHCP. It does
        /// not renew the address.
        /// </summary>
        bool SaveDNS()
        {
            bool validation = false;
            if (!chkDhcp.Checked)
            {
                validation = txtPrimaryDnsPnlDNS.Validate();
                validation = validation && txtSecondaryDnsPnlDNS.Validate();

                if (validation)
                {
                    NetworkInterfacesInfo.PrimaryDns = txtPrimaryDnsPnlDNS.Text;
                    NetworkInterfacesInfo.SecondaryDns = txtSecondaryDnsPnlDNS.Text;
                    NetworkInterfacesInfo.PrimaryDomain = txtDnsSuffixPnlDNS.Text;
                }
            }
            else
            {
                validation = true;
                NetworkInterfacesInfo.DhcpEnabled = true;
            }

            // Shows the outcome, and the returned value feeds the sticky restart flag in
            // btnHeaderDx1_Click.
            if (validation)
                DisplayOk();
            else
                DisplayError();
            
            return validation;
        }

        /// <summary>
        /// Saves proxy settings. The four detail fields are validated only when a proxy is used;
        /// with the proxy off, validation always passes.
        /// </summary>
        bool SaveProxy()
        {
            bool validation = false;
            if (chkUseProxy.Checked)
            {
                validation = txtProxyAddress.Validate();
                validation = validation && txtProxyPort.Validate();
                validation = validation && txtProxyUser.Validate();
                validation = validation && txtProxyPassword.Validate();
            }
            else
            {
                validation = true;
            }

            // On success all six proxy parameters are written, including the text fields when the
            // proxy is off. Those fields were not validated in that case.
            if (validation)
            {
                ZTConfiguration.Configuration.SetParameterValue(SectionDef.Internet, InternetParamDef.useProxy, chkUseProxy.Checked, Configuration.EditSources.Application);
                ZTConfiguration.Configuration.SetParameterValue(SectionDef.Internet, InternetParamDef.proxyAddress, txtProxyAddress.Text, Configuration.EditSources.Application);
                ZTConfiguration.Configuration.SetParameterValue(SectionDef.Internet, InternetParamDef.proxyPort, txtProxyPort.Text, Configuration.EditSources.Application);
                ZTConfiguration.Configuration.SetParameterValue(SectionDef.Internet, InternetParamDef.proxyLogin, txtProxyUser.Text, Configuration.EditSources.Application);
                ZTConfiguration.Configuration.SetParameterValue(SectionDef.Internet, InternetParamDef.proxyPassword, txtProxyPassword.Text, Configuration.EditSources.Application);
                ZTConfiguration.Configuration.SetParameterValue(SectionDef.Internet, InternetParamDef.proxyBypassLocal, chkBypassOnLocal.Checked, Configuration.EditSources.Application);
                DisplayOk();
            }
            else
                DisplayError();

            return validation;
        }
        #endregion
    }
}
