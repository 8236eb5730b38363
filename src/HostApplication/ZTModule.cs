/*
 * Holds one module id and submenu, and checks through Licensing whether the module may run for a
 * user. Each CheckEnabled call creates a new HRAppData, so AppData always reflects the latest
 * check. Variant, PIN need, application name and submenu are filled in only when the license
 * result is OK. After that, an optional CustomControls delegate gets the final say, and every
 * outcome is logged.
 */
using ZTConfiguration;
using ZTTransactions.Classes;
using CommonUtilities.ExtensionMethods;
using ZTUtilities.Logging;

namespace IxmeTia.HostApplication 
{
	public class ZTModule
	{
        #region Properties
        private GenericModuleID moduleId;
        private HRAppData appData;
        private SubMenuID subMenu;

        public GenericModuleID ModuleId { get { return moduleId; } }
        public HRAppData AppData { get { return appData; } }
        public SubMenuID SubMenu { get { return subMenu; } }
        
        public OpenModuleAction OpenModuleAction { get; set; }
        public CustomEnabledControl CustomControls { get; set; }
        #endregion


        #region Costruttori
        public ZTModule(GenericModuleID id, SubMenuID submenu)
		{
            moduleId = id;
            subMenu = submenu;			
        }        

        #endregion

        #region Public Methods

        public Licensing.ApplicationModuleLicenseCheckResult CheckEnabled(HRUser currentUser, bool onlineKeepAlive)
        {
            // appData is replaced even when the check fails, and then it holds only what this
            // constructor sets.
            appData = new HRAppData(onlineKeepAlive);

            int variant;
            bool needPin;

            Licensing.ApplicationModuleLicenseCheckResult result = Licensing.ApplicationModuleLicense.CheckLicense(moduleId, currentUser,
                onlineKeepAlive, out variant, out needPin);


            if (result == Licensing.ApplicationModuleLicenseCheckResult.OK)
            {
                appData.NeedPin = needPin;
                appData.Variant = variant;
                // The application name is the module id text passed through FirstSubstringTo with
                // "_".
                appData.ApplicationName = moduleId.ToString().FirstSubstringTo("_");
                appData.SubMenu = subMenu;
                if (CustomControls != null)
                {
                    // CustomControls runs only after the license check returns OK, and its result
                    // replaces that OK.
                    result = CustomControls(currentUser);
                }
            }

            string moduleCode = Licensing.ApplicationModuleLicense.GetModuleCode(moduleId);
            // Variant and PIN are logged only for OK; the module code is shown only when
            // one exists.
            string logMessage = "check module " + moduleId + (moduleCode != string.Empty? " ("+moduleCode + ")" : string.Empty) + ": " + result.ToString() + (result == Licensing.ApplicationModuleLicenseCheckResult.OK ? " (variant=" + variant + (needPin ? ", needPIN" : string.Empty) + ")" : string.Empty);
            ZTUtilities.Logging.LogWriter.WriteLogEntry(logMessage, LogLevel.TRIAL); 

            return result;
        }
        #endregion
	}
}
