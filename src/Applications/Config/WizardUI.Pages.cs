/*
 * Loads, change-checks and saves the wizard's settings pages, one region per page. Each Load fills
 * its controls through LoadText, LoadCheck and LoadCombo, and these also record the shown value in
 * loadedValues, keyed by the control. The Check methods compare the current control values against
 * those records through Changed, so a page's Check reports true for any control it reads that was
 * never loaded. Save methods validate where needed, write through SetParam with the Application
 * edit source, report with DisplayOk or DisplayError, and return false when nothing was saved. The
 * System and Device pages share the device-combo helpers, and isZTMS decides whether the System
 * page uses its own copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ZTUtilities;
using ZTConfiguration;

using CommonUtilities;
using CommonUtilities.OS;
using CommonUtilities.Localization;
using CommonUtilities.BSP;

using ZTGraphicLib.Controls;

using ZTTransactions.Classes;

namespace IxmeTia.Applications.Config
{
    /// <summary>
    /// The wizard pages: each page has a Load (fills its controls from the configuration and the
    /// device), a Check (true when the user changed something not yet saved) and a Save.
    /// </summary>
    public partial class WizardUI : IxmeTia.HostApplication.ZTBaseWindow
    {
        /// <summary>
        /// Matches the parameterless bool Load, Check and Save methods of the pages.
        /// </summary>
        private delegate bool PanelDelegate();

        /// <summary>
        /// Volume and brightness choices in steps of ten, kept as strings so that the stored int's
        /// ToString matches an item; a stored value off these steps, such as 55, is appended by
        /// LoadCombo.
        /// </summary>
        private static readonly string[] levelItems = { "0", "10", "20", "30", "40", "50", "60", "70", "80", "90", "100" };

        /// <summary>
        /// Values shown when each page was loaded, by control; Check compares against them.
        /// </summary>
        private readonly Dictionary<object, string> loadedValues = new Dictionary<object, string>();

        #region Helpers
        /// <summary>
        /// Overwrites any earlier record for the control, so reloading a page resets its baseline;
        /// null is recorded as empty to match how Changed treats null.
        /// </summary>
        private void Remember(object control, string value)
        {
            loadedValues[control] = value ?? string.Empty;
        }

        private bool Changed(object control, string current)
        {
            string loaded;
            // A control with no record counts as changed. Null and empty compare equal, so an
            // empty box loaded from null is not a change.
            return !loadedValues.TryGetValue(control, out loaded) || loaded != (current ?? string.Empty);
        }

        private void LoadText(ZTValidationTextBox box, string value)
        {
            box.Text = value ?? string.Empty;
            // Records what the box holds after the assignment, which is the same property
            // ChangedText later reads.
            Remember(box, box.Text);
        }

        private void LoadCheck(ZTCheckBox box, bool value)
        {
            box.Checked = value;
            // bool.ToString gives "True" or "False", the same form ChangedCheck compares against.
            Remember(box, value.ToString());
        }

        /// <summary>
        /// Fills a combo with the items and selects the given value, adding it when it is not
        /// among the items.
        /// </summary>
        private void LoadCombo(ZTComboBox combo, IEnumerable<string> items, string selected)
        {
            // Clearing first lets a page be loaded again without repeating items.
            combo.Items.Clear();
            foreach (string item in items)
                combo.Items.Add(item);

            if (!string.IsNullOrEmpty(selected))
            {
                // A stored value that is not among the items, such as an unlisted time zone id or
                // a volume of 55, is appended so that it can still be selected and shown
                // unchanged.
                if (!combo.Items.Contains(selected))
                    combo.Items.Add(selected);
                combo.SelectedItem = selected;
            }
            else if (combo.Items.Count > 0)
            {
                // With no stored value the first item is selected, so the baseline is that item,
                // Check sees no change until another is picked, and a save writes the first item.
                combo.SelectedIndex = 0;
            }
            // The baseline is what the combo ended up showing, read back the same way ChangedCombo
            // reads it.
            Remember(combo, ComboValue(combo));
        }

        private static string ComboValue(ZTComboBox combo)
        {
            // Empty when nothing is selected, as with an empty item list and no stored value.
            return combo.SelectedItem == null ? string.Empty : combo.SelectedItem.ToString();
        }

        private bool ChangedText(ZTValidationTextBox box) { return Changed(box, box.Text); }
        private bool ChangedCheck(ZTCheckBox box) { return Changed(box, box.Checked.ToString()); }
        private bool ChangedCombo(ZTComboBox combo) { return Changed(combo, ComboValue(combo)); }

        /// <summary>
        /// Distinct names of an enum's values (aliases give one name per value).
        /// </summary>
        private static IEnumerable<string> EnumItems(Type enumType)
        {
            // Aliases share one underlying value and ToString gives a single name for it, so
            // Distinct drops the repeats; two names for the value 1 give one entry.
            return Enum.GetValues(enumType).Cast<Enum>().Select(v => v.ToString()).Distinct();
        }

        private static string EnumValue(Enum section, Enum param, Type enumType)
        {
            // A null result becomes empty, which makes LoadCombo select the first item.
            Enum value = Configuration.GetValueAsEnum(section, param, enumType);
            return value == null ? string.Empty : value.ToString();
        }

        private static object ParseEnum(Type enumType, string name)
        {
            // Enum.Parse also accepts a numeric string, which is what ToString gives for a stored
            // value that has no name, so such a value can be parsed back.
            return Enum.Parse(enumType, name);
        }

        private static void SetParam(Enum section, Enum param, object value)
        {
            // All saves on these pages write through this method with the Application edit source.
            Configuration.SetParameterValue(section, param, value, Configuration.EditSources.Application);
        }
        #endregion

        #region Date and time
        bool LoadDateTime()
        {
            // Both pickers are set from the clock on every load and are not recorded;
            // CheckDateTime compares them with the clock instead.
            dtpDate.Value = DateTime.Today;
            dtpTime.Value = DateTime.Now;
            LoadCheck(chkAutoDST, SysTime.AutoDST);
            // Lists every system time zone id and selects the local one, appending it if it is not
            // among them.
            LoadCombo(cmbTimeZone, TimeZoneInfo.GetSystemTimeZones().Select(z => z.Id), TimeZoneInfo.Local.Id);
            return true;
        }

        /// <summary>
        /// The pickers follow the clock, so the date or time count as changed only when they
        /// differ from it (the time by more than a minute).
        /// </summary>
        bool CheckDateTime()
        {
            DateTime now = DateTime.Now;
            bool dateChanged = dtpDate.Value.Date != now.Date;
            // Only the time of day is compared, so near midnight a picker at 23:59:30 against a
            // clock at 00:00:10 gives 86360 seconds and counts as changed.
            bool timeChanged = Math.Abs((dtpTime.Value.TimeOfDay - now.TimeOfDay).TotalSeconds) > 60;
            return dateChanged || timeChanged || ChangedCheck(chkAutoDST) || ChangedCombo(cmbTimeZone);
        }
        #endregion

        #region Network
        bool LoadNetwork()
        {
            LoadCheck(chkDhcp, NetworkInterfacesInfo.DhcpEnabled);
            LoadText(txtIpAddress, NetworkInterfacesInfo.IpAddress);
            LoadText(txtSubnetMask, NetworkInterfacesInfo.SubnetMask);
            LoadText(txtGateway, NetworkInterfacesInfo.DefaultGateway);
            // On isZTMS the DNS boxes of this page are neither loaded nor checked; LoadDNS fills a
            // separate set of boxes.
            if (!isZTMS)
            {
                LoadText(txtPrimaryDns, NetworkInterfacesInfo.PrimaryDns);
                LoadText(txtSecondaryDns, NetworkInterfacesInfo.SecondaryDns);
                LoadText(txtDnsSuffix, NetworkInterfacesInfo.PrimaryDomain);
            }
            // MAC and current address are for display only: they are set directly, not recorded,
            // and CheckNetwork ignores them.
            txtMacAddress.Text = BspId.GetMacAddress();
            txtCurrentIp.Text = NetworkInterfacesInfo.GetIpAddress();

            // Setting Checked raises the handler only on a change, so the fields are enabled here.
            chkDhcp_CheckStateChanged(chkDhcp, EventArgs.Empty);
            return true;
        }

        bool CheckNetwork()
        {
            // Toggling DHCP counts as a change on its own, whatever the other fields hold.
            if (ChangedCheck(chkDhcp))
                return true;
            // With DHCP the static fields are not saved, so their edits do not count.
            if (chkDhcp.Checked)
                return false;

            bool changed = ChangedText(txtIpAddress) || ChangedText(txtSubnetMask) || ChangedText(txtGateway);
            if (!isZTMS)
                changed = changed || ChangedText(txtPrimaryDns) || ChangedText(txtSecondaryDns) || ChangedText(txtDnsSuffix);
            return changed;
        }
        #endregion

        #region DNS
        bool LoadDNS()
        {
            LoadText(txtPrimaryDnsPnlDNS, NetworkInterfacesInfo.PrimaryDns);
            LoadText(txtSecondaryDnsPnlDNS, NetworkInterfacesInfo.SecondaryDns);
            LoadText(txtDnsSuffixPnlDNS, NetworkInterfacesInfo.PrimaryDomain);

            // The DNS boxes follow the DHCP box of the Network page, so this page reflects that
            // page's current choice even if it is unsaved.
            txtPrimaryDnsPnlDNS.Enabled = !chkDhcp.Checked;
            txtSecondaryDnsPnlDNS.Enabled = !chkDhcp.Checked;
            txtDnsSuffixPnlDNS.Enabled = !chkDhcp.Checked;
            return true;
        }

        bool CheckDNS()
        {
            // Under DHCP, edits here are not counted, matching the disabled boxes.
            if (chkDhcp.Checked)
                return false;
            return ChangedText(txtPrimaryDnsPnlDNS) || ChangedText(txtSecondaryDnsPnlDNS) || ChangedText(txtDnsSuffixPnlDNS);
        }
        #endregion

        #region Proxy
        bool LoadProxy()
        {
            LoadCheck(chkUseProxy, Configuration.GetValueAsBool(SectionDef.Internet, InternetParamDef.useProxy));
            LoadText(txtProxyAddress, Configuration.GetValue(SectionDef.Internet, InternetParamDef.proxyAddress));
            LoadText(txtProxyPort, Configuration.GetValue(SectionDef.Internet, InternetParamDef.proxyPort));
            LoadText(txtProxyUser, Configuration.GetValue(SectionDef.Internet, InternetParamDef.proxyLogin));
            LoadText(txtProxyPassword, Configuration.GetValue(SectionDef.Internet, InternetParamDef.proxyPassword));
            LoadCheck(chkBypassOnLocal, Configuration.GetValueAsBool(SectionDef.Internet, InternetParamDef.proxyBypassLocal));

            // Called directly, as in LoadNetwork, so the dependent fields match the loaded state
            // even when Checked did not change.
            chkUseProxy_CheckStateChanged(chkUseProxy, EventArgs.Empty);
            return true;
        }

        bool CheckProxy()
        {
            // Every proxy field counts even while the proxy is off, unlike the static network
            // fields under DHCP.
            return ChangedCheck(chkUseProxy) || ChangedText(txtProxyAddress) || ChangedText(txtProxyPort)
                || ChangedText(txtProxyUser) || ChangedText(txtProxyPassword) || ChangedCheck(chkBypassOnLocal);
        }
        #endregion

        #region System
        /// <summary>
        /// Volume, brightness and reader settings are on the Device page on ZTMS, so they are
        /// shown here only on other terminals.
        /// </summary>
        bool LoadSystem()
        {
            lblVolume.Visible = cmbVolume.Visible = !isZTMS;
            lblBrightness.Visible = cmbBrightness.Visible = !isZTMS;
            lblReaderTech.Visible = cmbReaderTech.Visible = !isZTMS;
            lblReaderDir.Visible = cmbReaderMode.Visible = !isZTMS;

            if (!isZTMS)
                LoadDeviceCombos(cmbVolume, cmbBrightness, cmbReaderTech, cmbReaderMode);

            // The items are the available language dictionaries; a stored language that is not
            // among them is still appended and selected.
            LoadCombo(cmbLanguage, LanguageDictionary.AvailableDictionaries(), Configuration.GetValue(ParametersSectionsName.TERMINAL, ParametersName.TERM_LANGUAGE));
            LoadText(txtTerminalName, Configuration.GetValue(SectionDef.Terminal, ParamDef.TerminalName));
            LoadText(txtIdSystem, Configuration.GetValue(ParametersSectionsName.TERMINAL, ParametersName.TERM_ID_SYSTEM));
            LoadCheck(chkBypassCertificateCheck, Configuration.GetValueAsBool(ParametersSectionsName.WCF_CONNECTIONS, ParametersName.WCF_BYPASS_CERTIFICATE_CHECK));
            // The enum parameter is shown by name, and SaveSystem parses the name back.
            LoadCombo(cmbBadgeFilter, EnumItems(typeof(BadgeFilterMode)), EnumValue(SectionDef.TANDA_MODE, ParamDef.BADGE_FILTER_MODE, typeof(BadgeFilterMode)));
            return true;
        }

        bool CheckSystem()
        {
            bool changed = ChangedCombo(cmbLanguage) || ChangedText(txtTerminalName) || ChangedText(txtIdSystem)
                || ChangedCheck(chkBypassCertificateCheck) || ChangedCombo(cmbBadgeFilter);
            if (!isZTMS)
                changed = changed || DeviceCombosChanged(cmbVolume, cmbBrightness, cmbReaderTech, cmbReaderMode);
            return changed;
        }

        bool SaveSystem()
        {
            // && stops at the first failing box, so the ID box is not validated when the name box
            // fails.
            bool validation = txtTerminalName.Validate() && txtIdSystem.Validate();
            if (!validation)
            {
                DisplayError();
                return false;
            }

            // On isZTMS these combos are hidden and not written, so the volume, brightness and
            // reader parameters are then saved only through SaveDevice.
            if (!isZTMS)
                SaveDeviceCombos(cmbVolume, cmbBrightness, cmbReaderTech, cmbReaderMode);

            // SelectedItem is null only when the list is empty; the stored language is then left
            // as it was.
            if (cmbLanguage.SelectedItem != null)
                SetParam(ParametersSectionsName.TERMINAL, ParametersName.TERM_LANGUAGE, ComboValue(cmbLanguage));
            SetParam(SectionDef.Terminal, ParamDef.TerminalName, txtTerminalName.Text);
            SetParam(ParametersSectionsName.TERMINAL, ParametersName.TERM_ID_SYSTEM, txtIdSystem.Text);
            SetParam(ParametersSectionsName.WCF_CONNECTIONS, ParametersName.WCF_BYPASS_CERTIFICATE_CHECK, chkBypassCertificateCheck.Checked);
            if (cmbBadgeFilter.SelectedItem != null)
                SetParam(SectionDef.TANDA_MODE, ParamDef.BADGE_FILTER_MODE, ParseEnum(typeof(BadgeFilterMode), ComboValue(cmbBadgeFilter)));

            DisplayOk();
            return true;
        }
        #endregion

        #region Device
        bool LoadDevice()
        {
            // The Device page has its own combos bound to the same parameters as the System
            // page's.
            LoadDeviceCombos(cmbVolumeDevice, cmbBrightnessDevice, cmbReaderTechDevice, cmbReaderModeDevice);
            return true;
        }

        bool CheckDevice()
        {
            return DeviceCombosChanged(cmbVolumeDevice, cmbBrightnessDevice, cmbReaderTechDevice, cmbReaderModeDevice);
        }

        bool SaveDevice()
        {
            SaveDeviceCombos(cmbVolumeDevice, cmbBrightnessDevice, cmbReaderTechDevice, cmbReaderModeDevice);
            DisplayOk();
            return true;
        }

        /// <summary>
        /// Volume and brightness apply at once when chosen (see the SelectedIndexChanged
        /// handlers); the reader technology and direction mode are those of the internal reader.
        /// </summary>
        private void LoadDeviceCombos(ZTComboBox volume, ZTComboBox brightness, ZTComboBox readerTech, ZTComboBox readerMode)
        {
            // Stored ints are turned into text to match levelItems: 50 selects "50", while 55 is
            // appended as a new item.
            LoadCombo(volume, levelItems, Configuration.GetValueAsInt(ParametersSectionsName.TERMINAL, ParametersName.TERM_VOLUME_LEVEL).ToString());
            LoadCombo(brightness, levelItems, Configuration.GetValueAsInt(ParametersSectionsName.TERMINAL, ParametersName.TERM_BRIGHTNESS_POWER_ON).ToString());
            LoadCombo(readerTech, EnumItems(typeof(Technology)), EnumValue(SectionDef.INTERNALREADER, ParamDef.BadgeTechnology, typeof(Technology)));
            LoadCombo(readerMode, EnumItems(typeof(DirectionalMode)), EnumValue(SectionDef.INTERNALREADER, ParamDef.BadgeDirectional, typeof(DirectionalMode)));
        }

        private bool DeviceCombosChanged(ZTComboBox volume, ZTComboBox brightness, ZTComboBox readerTech, ZTComboBox readerMode)
        {
            return ChangedCombo(volume) || ChangedCombo(brightness) || ChangedCombo(readerTech) || ChangedCombo(readerMode);
        }

        private void SaveDeviceCombos(ZTComboBox volume, ZTComboBox brightness, ZTComboBox readerTech, ZTComboBox readerMode)
        {
            if (volume.SelectedItem != null)
                SetParam(ParametersSectionsName.TERMINAL, ParametersName.TERM_VOLUME_LEVEL, int.Parse(ComboValue(volume)));
            if (brightness.SelectedItem != null)
                SetParam(ParametersSectionsName.TERMINAL, ParametersName.TERM_BRIGHTNESS_POWER_ON, int.Parse(ComboValue(brightness)));
            if (readerTech.SelectedItem != null)
                SetParam(SectionDef.INTERNALREADER, ParamDef.BadgeTechnology, ParseEnum(typeof(Technology), ComboValue(readerTech)));
            if (readerMode.SelectedItem != null)
                SetParam(SectionDef.INTERNALREADER, ParamDef.BadgeDirectional, ParseEnum(typeof(DirectionalMode), ComboValue(readerMode)));
        }
        #endregion

        #region GPRS
        bool LoadGPRS()
        {
            // Lists the dial-up entry names; a stored entry that is no longer listed is still
            // appended and selected.
            LoadCombo(cmbGprsEntry, CommonUtilities.RAS.RasEntry.GetEntryNames(), Configuration.GetValue(SectionDef.GPRS, ParamDef.GPRS_ENTRY));
            // Dial is enabled only when an entry is selected, which fails only for an empty list
            // with no stored entry.
            btnDial.Enabled = cmbGprsEntry.SelectedItem != null;
            lblConnectionStatus.Text = string.Empty;
            return true;
        }

        bool CheckGPRS()
        {
            return ChangedCombo(cmbGprsEntry);
        }

        bool SaveGPRS()
        {
            // With no entry selected there is nothing valid to store, so the page reports an
            // error.
            if (cmbGprsEntry.SelectedItem == null)
            {
                DisplayError();
                return false;
            }
            SetParam(SectionDef.GPRS, ParamDef.GPRS_ENTRY, ComboValue(cmbGprsEntry));
            DisplayOk();
            return true;
        }
        #endregion

        #region Z-Gate
        bool LoadZGateParam()
        {
            LoadCheck(chkZGateEnabled, Configuration.GetValueAsBool(SectionDef.ZGATE_CONNECTION, ParamDef.ZG_ENABLED));
            LoadText(txtMasterUrlZGate, Configuration.GetValue(SectionDef.ZGATE_CONNECTION, ParamDef.ZG_MASTER_URL));
            txtMasterUrlZGate.Enabled = chkZGateEnabled.Checked;

            // The connection test runs on the saved values, so it is offered only when the page
            // shows them.
            btnConnectionTestZGate.Enabled = chkZGateEnabled.Checked;
            lblConnectionTestResultZGate.Text = string.Empty;
            return true;
        }

        bool CheckZGateParam()
        {
            return ChangedCheck(chkZGateEnabled) || ChangedText(txtMasterUrlZGate);
        }

        bool SaveZGateParam()
        {
            // The URL is validated only while Z-Gate is on; when it is off, the text is saved as
            // it stands.
            if (chkZGateEnabled.Checked && !txtMasterUrlZGate.Validate())
            {
                DisplayError();
                return false;
            }
            SetParam(SectionDef.ZGATE_CONNECTION, ParamDef.ZG_ENABLED, chkZGateEnabled.Checked);
            SetParam(SectionDef.ZGATE_CONNECTION, ParamDef.ZG_MASTER_URL, txtMasterUrlZGate.Text);
            DisplayOk();
            return true;
        }
        #endregion

        #region HR portal
        bool LoadHRPortalParam()
        {
            LoadCheck(chkHRPortalEnabled, Configuration.GetValueAsBool(ParametersSectionsName.HR_PORTAL_CONNECTION, ParametersName.HRP_ATTENDANCE_USE_HR_PORTAL));
            LoadText(txtMasterUrlHRPortal, Configuration.GetValue(ParametersSectionsName.HR_PORTAL_CONNECTION, ParamDef.HRP_MASTER_URL));
            LoadText(txtSPCompanyHRPortal, Configuration.GetValue(ParametersSectionsName.HR_PORTAL_CONNECTION, ParamDef.HRP_SP_COMPANY));
            txtMasterUrlHRPortal.Enabled = chkHRPortalEnabled.Checked;
            txtSPCompanyHRPortal.Enabled = chkHRPortalEnabled.Checked;

            // Loading the texts raised HRPortal_DataChanged; the saved values can be tested.
            btnConnectionTestHRPortal.Enabled = chkHRPortalEnabled.Checked;
            btnRegistration.Enabled = chkHRPortalEnabled.Checked;
            lblConnectionTestResultHRPortal.Text = string.Empty;
            lblRegistrationResult.Text = string.Empty;
            return true;
        }

        bool CheckHRPortalParam()
        {
            return ChangedCheck(chkHRPortalEnabled) || ChangedText(txtMasterUrlHRPortal) || ChangedText(txtSPCompanyHRPortal);
        }

        bool SaveHRPortalParam()
        {
            // When the portal is on, both boxes must pass, and && skips the company check once the
            // URL fails.
            if (chkHRPortalEnabled.Checked && !(txtMasterUrlHRPortal.Validate() && txtSPCompanyHRPortal.Validate()))
            {
                DisplayError();
                return false;
            }
            // The enable flag uses a ParametersName key, while the URL and company use ParamDef
            // keys in the same section.
            SetParam(ParametersSectionsName.HR_PORTAL_CONNECTION, ParametersName.HRP_ATTENDANCE_USE_HR_PORTAL, chkHRPortalEnabled.Checked);
            SetParam(ParametersSectionsName.HR_PORTAL_CONNECTION, ParamDef.HRP_MASTER_URL, txtMasterUrlHRPortal.Text);
            SetParam(ParametersSectionsName.HR_PORTAL_CONNECTION, ParamDef.HRP_SP_COMPANY, txtSPCompanyHRPortal.Text);
            DisplayOk();
            return true;
        }
        #endregion
    }
}
