/*
 * A maintenance screen that shows identification details for the terminal and offers four actions,
 * each behind a yes/no question: close the application, restart it, restart the terminal and power
 * it off. The language-aware constructor stores the access level and blanks both info labels.
 * Translate gives each button its localized caption, icon and click handler. The Load event fills
 * the labels through LoadInfo. The header button asks for MaintenanceMenuUI and passes the stored
 * access level back to it.
 */
using System;
using ZTUtilities.Utility;
using ZTGraphicLib.GraphicsObjects;
using ZTGraphicLib.Controls;
using CommonUtilities.Localization;

namespace IxmeTia.Applications.Config
{
    public partial class SystemMaintenanceUI : HostApplication.ZTBaseWindow
    {
        /// <summary>
        /// The only use of this value is to hand it back to MaintenanceMenuUI when the header
        /// button is pressed.
        /// </summary>
        private int accessLevel;

        /// <summary>
        /// Only builds the controls: accessLevel stays 0 and both info labels keep their designer
        /// text until Load replaces it.
        /// </summary>
        public SystemMaintenanceUI()
        {
            this.InitializeComponent();
        }

        public SystemMaintenanceUI(string language, int _accessLevel)
            : base("Configuration",language)
        {
            this.InitializeComponent();

            accessLevel = _accessLevel;
            _needThreadsSuspended = true;

            // Clears the designer placeholder text so that nothing shows before LoadInfo runs on
            // Load.
            this.lblInfo.Text = string.Empty;
            this.descriptionInfo.Text = string.Empty;
        }

        /// <summary>
        /// Each call replaces the designer captions, including the second "System" caption on the
        /// fourth button, with localized text and attaches that button's action.
        /// </summary>
        public override void Translate()
        {
            this.SetButtonData(btnSystemMaintenance1, true, ZTStoredImage.MaintIconClose,
                this.GetApplicationStringLocalized("Close", "Close application"), btn_CloseApplication);
            this.SetButtonData(btnSystemMaintenance2, true, ZTStoredImage.MaintIconRestart,
                this.GetApplicationStringLocalized("Restart", "Restart application"), btn_RestartApplication);
            this.SetButtonData(btnSystemMaintenance3, true, ZTStoredImage.MaintIconReset,
                this.GetApplicationStringLocalized("SystemRestart", "System restart"), btn_SystemRestart);
            this.SetButtonData(btnSystemMaintenance4, true, ZTStoredImage.MaintIconPower,
                this.GetApplicationStringLocalized("PowerOff", "Power off"), btn_PowerOff);
        }

        private void SetButtonData(ZTControlText btn, bool visible, ZTStoredImage background, string mainText, EventHandler actionOnClick)
        {
            btn.Visible = visible;
            btn.Image = background;
            btn.Text = mainText;

            // Removing the handler before adding it leaves exactly one subscription, even if
            // Translate runs more than once, so a single click never triggers a shutdown or reboot
            // twice.
            btn.Click -= actionOnClick;
            btn.Click += actionOnClick;
        }

        /// <summary>
        /// Builds two strings. On Evo, l1 gets "name = value; " pairs and l2 stays empty. On other
        /// form factors, l1 gets one name per line and l2 gets the matching values in the same
        /// order, so line n of lblInfo labels line n of descriptionInfo.
        /// </summary>
        private void LoadInfo()
        {
            CommonUtilities.BSP.FormFactors formFactor = CommonUtilities.BSP.BspFormFactor.GetFormFactor();

            string l1 = string.Empty;
            string l2 = string.Empty;

            if (formFactor == CommonUtilities.BSP.FormFactors.Evo)
            {
                l1 = string.Format("{0} = {1}; BSP = {2}; UID = {3}; MAC = {4}; IP address = {5}; Terminal name = {6}; ",
                    ZTUtilities.VersioningControl.AssemblyInformation.MainApplicationName,
                    ZTUtilities.VersioningControl.AssemblyInformation.MainApplicationVersion,
                    CommonUtilities.BSP.BspVersion.Version,
                    CommonUtilities.BSP.BspId.GetUniqueId(),
                    CommonUtilities.BSP.BspId.GetMacAddress(),
                    CommonUtilities.NetworkInterfacesInfo.GetIpAddress().ToString(),
                    ZTConfiguration.Configuration.GetValue(ZTConfiguration.SectionDef.Terminal, ZTConfiguration.ParamDef.TerminalName));
            }
            else
            {
                // The first name line is the application name, which pairs with the version as the
                // first line of l2. The remaining labels are fixed English text and are not
                // localized.
                l1 = string.Format("{0}\nBSP\nUID\nMAC\nIP address\nTerm. name\n", 
                    ZTUtilities.VersioningControl.AssemblyInformation.MainApplicationName);

                l2 = string.Format("{0}\n{1}\n{2}\n{3}\n{4}\n{5}\n",
                    ZTUtilities.VersioningControl.AssemblyInformation.MainApplicationVersion,
                    CommonUtilities.BSP.BspVersion.Version,
                    CommonUtilities.BSP.BspId.GetUniqueId(),
                    CommonUtilities.BSP.BspId.GetMacAddress(),
                    CommonUtilities.NetworkInterfacesInfo.GetIpAddress().ToString(),
                    ZTConfiguration.Configuration.GetValue(ZTConfiguration.SectionDef.Terminal, ZTConfiguration.ParamDef.TerminalName));
            }

            // Lite engine details replace badge reader details. The readers are queried only when
            // OkLiteEngine is false.
            if (AppsLoader.OkLiteEngine)
            {
                if (formFactor == CommonUtilities.BSP.FormFactors.Evo)
                {
                    l1 += string.Format("{0} = {1}; ", "Lite", AppsLoader.LiteEngineConfig.Version);
                }
                else
                {
                    l1 += string.Format("{0}\n", "Lite");
                    l2 += string.Format("{0}\n", AppsLoader.LiteEngineConfig.Version);
                }
            }
            else
            {
                // A reader is listed only when GetReader returns non-null. With no readers, only
                // the base six entries appear. Reader 1 is labelled with the Emdk1DParam section
                // name and reader 3 with NearField.
                IxmeTia.BadgeReader.ZTBadgeReader reader = IxmeTia.BadgeReader.BadgeReaders.GetReader(CommonUtilities.BSP.READER_ID.READER_ID_1);
                if (reader != null)
                {
                    if (formFactor == CommonUtilities.BSP.FormFactors.Evo)
                    {
                        l1 += string.Format("{0} = {1}; ", ZTConfiguration.SectionDef.Emdk1DParam, reader.Info);
                    }
                    else
                    {
                        l1 += string.Format("{0}\n", ZTConfiguration.SectionDef.Emdk1DParam);
                        l2 += string.Format("{0}\n", reader.Info);
                    }
                }

                reader = IxmeTia.BadgeReader.BadgeReaders.GetReader(CommonUtilities.BSP.READER_ID.READER_ID_3);
                if (reader != null)
                {
                    if (formFactor == CommonUtilities.BSP.FormFactors.Evo)
                    {
                        l1 += string.Format("{0} = {1}; ", ZTConfiguration.SectionDef.NearField, reader.Info);
                    }
                    else
                    {
                        l1 += string.Format("{0}\n", ZTConfiguration.SectionDef.NearField);
                        l2 += string.Format("{0}\n", reader.Info);
                    }
                }
            }

            this.lblInfo.Text = l1;
            // On Evo the whole single line is cut off with an ellipsis instead of wrapping.
            // descriptionInfo then receives the empty l2.
            this.lblInfo.WrapMode = formFactor == CommonUtilities.BSP.FormFactors.Evo ?
                ZTControlText.TextWrapMode.SingleStripIndicatingEllipsis : ZTControlText.TextWrapMode.Normal;

            this.descriptionInfo.Text = l2;
        }

        #region Buttons

        private void btn_CloseApplication(object sender, EventArgs e)
        {
            bool ret;

            // The action runs only when ShowMsgBoxQuestion returns true. All four buttons use the
            // same confirmation title key and differ only in the question key.
            if (ShowMsgBoxQuestion(
                Localize.GetStringLocalized("MessageBox", "msgBoxTitleConfirmation", "Confirm"),
                GetApplicationStringLocalized("confirmCloseApplication", "Do you want to close the application ?"), out ret))
            {
                ZTUtilities.Utility.WinCE.ApplicationExit();
            }
        }

        private void btn_RestartApplication(object sender, EventArgs e)
        {
            bool ret;

            if (ShowMsgBoxQuestion(
                Localize.GetStringLocalized("MessageBox", "msgBoxTitleConfirmation", "Confirm"),
                GetApplicationStringLocalized("confirmRestartApplication", "Do you want to restart the application ?"), out ret))
            {
                ZTUtilities.Utility.WinCE.RebootApplication();
            }
        }

        private void btn_SystemRestart(object sender, EventArgs e)
        {
            bool ret;

            if (ShowMsgBoxQuestion(
                Localize.GetStringLocalized("MessageBox", "msgBoxTitleConfirmation", "Confirm"),
                GetApplicationStringLocalized("confirmRestartTerminal", "Do you want to restart the terminal ?"), out ret))
            {
                ZTUtilities.Utility.WinCE.RebootTerminal();
            }
        }

        private void btn_PowerOff(object sender, EventArgs e)
        {
            bool ret;

            if (ShowMsgBoxQuestion(
                Localize.GetStringLocalized("MessageBox", "msgBoxTitleConfirmation", "Confirm"),
                GetApplicationStringLocalized("confirmPowerOffTerminal", "Do you want to power off the terminal ?"), out ret))
            {
                ZTUtilities.Utility.WinCE.PowerOffTerminal();
            }
        }

        #endregion
        
        /// <summary>
        /// Opens MaintenanceMenuUI with accessLevel as its only argument, so the menu gets back the
        /// level this screen was created with.
        /// </summary>
        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            RequestNewWindow(typeof(MaintenanceMenuUI), string.Empty, new object[] { accessLevel });
        }

        /// <summary>
        /// Both constructors wire this handler in InitializeComponent, so the info is gathered
        /// whichever constructor built the control.
        /// </summary>
        private void SystemMaintenanceUI_Load(object sender, EventArgs e)
        {
            LoadInfo();
        }
    }
}
