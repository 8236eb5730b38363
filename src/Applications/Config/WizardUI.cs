/*
 * Holds the control fields and shared state of a window made of several configuration panels:
 * proxy, date and time, network, system, HR portal, ZGate, GPRS, DNS and device. Each panel is a
 * ZTUserControlBase field, followed by the labels, check boxes, combo boxes and text boxes
 * declared beside it. The list of wizard panels, the panel height, the access level, the
 * saved-data flag, the ZTMS flag and the RAS entry are instance state open to every member of the
 * partial class. Dispose releases the component container before handing over to the base window.
 */
using System.Collections.Generic;
using System.Threading;
using ZTConfiguration;
using ZTGraphicLib;
using ZTGraphicLib.Controls;
using ZTUtilities;
using CommonUtilities;
using CommonUtilities.RAS;
using IxmeTia.HostApplication;

namespace IxmeTia.Applications.Config
{
    public partial class WizardUI : ZTBaseWindow
    {
        #region Fields

        /// <summary>
        /// Can be null, so Dispose checks it before releasing it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ZTUserControlBase pnlProxy;
        private ZTUserControlBase pnlDateTime;
        private ZTCheckBox chkAutoDST;
        private ZTDateTimePicker dtpTime;
        private ZTDateTimePicker dtpDate;
        private ZTLocalizedLabel lblTime;
        private ZTLocalizedLabel lblDate;
        private ZTLocalizedLabel lblTimeZone;
        private ZTComboBox cmbTimeZone;
        private ZTUserControlBase pnlNetwork;
        private ZTValidationTextBox txtIpAddress;
        private ZTLocalizedLabel lblGateway;
        private ZTLocalizedLabel lblSubnetMask;
        private ZTLocalizedLabel lblIPAddress;
        private ZTLocalizedLabel lblDhcp;
        private ZTCheckBox chkDhcp;
        private ZTValidationTextBox txtGateway;
        private ZTValidationTextBox txtSubnetMask;
        private ZTControlText txtCurrentIp;
        private ZTLocalizedLabel lblCurr;
        private ZTLocalizedLabel lblMac;
        private ZTControlText txtMacAddress;
        private ZTControlText txtCurrentTime;
        private ZTControlText txtCurrentDate;
        private ZTValidationTextBox txtProxyPassword;
        private ZTValidationTextBox txtProxyUser;
        private ZTValidationTextBox txtProxyPort;
        private ZTValidationTextBox txtProxyAddress;
        private ZTLocalizedLabel lblProxyPassword;
        private ZTLocalizedLabel lblProxyUser;
        private ZTLocalizedLabel lblProxyPort;
        private ZTLocalizedLabel lblProxyAddress;
        private ZTLocalizedLabel lblUseProxy;
        private ZTCheckBox chkUseProxy;
        private ZTLocalizedLabel lblAutoDST;
        private ZTLocalizedLabel lblCurrTime;
        private ZTLocalizedLabel lblCurrDate;
        private ZTUserControlBase pnlSystem;
        private ZTLocalizedLabel lblBypassOnLocal;
        private ZTCheckBox chkBypassOnLocal;
        private ZTLocalizedLabel lblBrightness;
        private ZTComboBox cmbBrightness;
        private ZTLocalizedLabel lblVolume;
        private ZTComboBox cmbVolume;
        private ZTUserControlBase pnlHRPortal;
        private ZTLocalizedLabel lblHRPortalEnabled;
        private ZTValidationTextBox txtMasterUrlHRPortal;
        private ZTLocalizedLabel lblMasterUrlHRPortal;
        private ZTControlText btnRegistration;
        private ZTControlText btnConnectionTestHRPortal;
        private ZTLocalizedLabel lblBypassCertificateCheck;
        private ZTCheckBox chkBypassCertificateCheck;
        private ZTComboBox cmbReaderMode;
        private ZTComboBox cmbReaderTech;
        private ZTLocalizedLabel lblReaderTech;
        private ZTLocalizedLabel lblReaderDir;
        private ZTLocalizedLabel lblLanguage;
        private ZTComboBox cmbLanguage;
        private ZTValidationTextBox txtTerminalName;
        private ZTLocalizedLabel lblTerminalName;
        private ZTValidationTextBox txtIdSystem;
        private ZTLocalizedLabel lblIdSystem;
        private ZTControlText lblRegistrationResult;
        private ZTControlText lblConnectionTestResultHRPortal;
        private ZTControlText leftArrowImage;
        private ZTControlText rightArrowImage;
        private ZTUserControlBase pnlZGate;
        private ZTControlText lblConnectionTestResultZGate;
        private ZTControlText btnConnectionTestZGate;
        private ZTValidationTextBox txtMasterUrlZGate;
        private ZTLocalizedLabel lblMasterUrlZGate;
        private ZTLocalizedLabel lblZGateEnabled;
        private ZTCheckBox chkZGateEnabled;
        private ZTCheckBox chkHRPortalEnabled;
        private ZTLocalizedLabel lblBadgeFilter;
        private ZTComboBox cmbBadgeFilter;
        private ZTLocalizedLabel lblSPCompanyHRPortal;
        private ZTValidationTextBox txtSPCompanyHRPortal;
        private ZTUserControlBase pnlGPRS;
        private ZTControlText lblConnectionStatus;
        private ZTControlText btnDial;
        private ZTComboBox cmbGprsEntry;
        private ZTLocalizedLabel lblGprsEntry;
        /// <summary>
        /// These DNS fields carry a PnlDNS suffix so they don't clash with the txtPrimaryDns,
        /// txtSecondaryDns and txtDnsSuffix fields declared further down.
        /// </summary>
        private ZTUserControlBase pnlDNS;        
        private ZTValidationTextBox txtPrimaryDnsPnlDNS;        
        private ZTLocalizedLabel lblSecondaryDnsPnlDNS;
        private ZTLocalizedLabel lblPrimaryDnsPnlDNS;        
        private ZTLocalizedLabel lblDNSSuffixPnlDNS;
        private ZTValidationTextBox txtDnsSuffixPnlDNS;
        private ZTValidationTextBox txtSecondaryDnsPnlDNS;
        private ZTUserControlBase pnlDevice;
        /// <summary>
        /// The device panel has its own volume, brightness and reader combo boxes, separate from
        /// cmbVolume, cmbBrightness, cmbReaderTech and cmbReaderMode above.
        /// </summary>
        private ZTLocalizedLabel lblVolumeDevice;
        private ZTComboBox cmbVolumeDevice;
        private ZTComboBox cmbBrightnessDevice;
        private ZTLocalizedLabel lblBrightnessDevice;
        private ZTComboBox cmbReaderTechDevice;
        private ZTLocalizedLabel lblReaderTechDevice;
        private ZTLocalizedLabel lblReaderDirDevice;
        private ZTComboBox cmbReaderModeDevice;
        private ZTValidationTextBox txtDnsSuffix;
        private ZTValidationTextBox txtSecondaryDns;
        private ZTValidationTextBox txtPrimaryDns;
        private ZTLocalizedLabel lblPrimaryDNS;
        private ZTLocalizedLabel lblSecondaryDNS;
        private ZTLocalizedLabel lblDNSSuffix;

        /// <summary>
        /// The type is fully qualified because ZTUtilities.Timers is not imported, and a bare Timer
        /// would resolve to System.Threading.Timer through the using directive at the top.
        /// </summary>
        private ZTUtilities.Timers.Timer refreshDataTmr;

        /// <summary>
        /// Initialized where it is declared, so the list exists and is empty from construction on,
        /// and adding panels needs no null check.
        /// </summary>
        List<WizardPanel> wizardPanels = new List<WizardPanel>();

        /// <summary>
        /// Starts at zero until a value is assigned.
        /// </summary>
        int panelHeight = 0;
        /// <summary>
        /// Defaults to the installer level from AccessLevels whenever nothing else is assigned.
        /// </summary>
        int accessLevel = AccessLevels.Installer;

        /// <summary>
        /// Starts false, so a window that is closed without any save leaves it false.
        /// </summary>
        bool someDataSaved = false;

        /// <summary>
        /// Left at the bool default of false until set.
        /// </summary>
        private bool isZTMS;

        /// <summary>
        /// Stays null until an entry is assigned, so any read before that must allow for null.
        /// </summary>
        private RasEntry currentEntry;

        #endregion

        #region Functions

        /// <summary>
        /// A disposing value of true means managed resources may be released; when it is false only
        /// the base cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Both conditions must hold: a finalizer-style call (disposing false) or a window that
            // never created a container skips this branch.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on every path, after the container is released, so the base window always
            // finishes its own cleanup.
            base.Dispose(disposing);
        }

        #endregion
    }
}
