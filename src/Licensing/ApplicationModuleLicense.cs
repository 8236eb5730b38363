using System;
using System.Collections.Generic;
using System.Linq;
using ZTTransactions;
using ZTTransactions.Classes;
using ZTConfiguration;
using IxmeTia.Licensing.Classes;
using ZTUtilities.VersioningControl;
using ZTUtilities;
using CommonUtilities.ExtensionMethods;
using static CommonUtilities.ConstantValues;
using ZTUtilities.Logging;
using System.IO;
using ZTUtilities.WebServiceHandling;
using System.Reflection;
using IxmeTia.BadgeReader;
using Newtonsoft.Json;

namespace IxmeTia.Licensing
{
    /// <summary>
    /// Class, dynamically loadable from the specific environment's IxmeTia,
    /// that manages the common method for checking module licensing for compatibility
    /// with HR-4 products
    /// </summary>
    class ApplicationModuleLicense
    {
        /// <summary>
        /// Stays null until LoadAllGenericModules finds the configuration file, so Modules,
        /// CheckLicense and GetModuleCode throw a NullReferenceException if called before a
        /// successful load.
        /// </summary>
        private static Dictionary<GenericModuleID, GenericModule> modules = null;

        /// <summary>
        /// Gets the list of available modules
        /// </summary>
        public static List<GenericModuleID> Modules
        {
            get
            {
                return modules.Keys.ToList();
            }
        }

        /// <summary>
        /// Loads configuration for all generic modules from the valnotia.hr.webapps.json in library
        /// </summary>
        public static void LoadAllGenericModules()
        {
            string inputFile = Path.Combine(Cvd.DIR_DEV_LIBRARY, "valnotia.hr.webapps.json");
            string jsonData = string.Empty;
            if (File.Exists(inputFile))
            {
                using (StreamReader sR = new StreamReader(inputFile))
                {
                    jsonData = sR.ReadToEnd();
                }

                try
                {
                    // The dictionary is replaced before parsing, so a parse failure leaves it
                    // empty rather than holding the previous modules.
                    modules = new Dictionary<GenericModuleID, GenericModule>();
                    GenericModules genModules = JsonConvert.DeserializeObject<GenericModules>(jsonData);

                    foreach (GenericModule genModule in genModules.Modules)
                    {
                        // Dictionary.Add throws on a duplicate ModuleID, so two file entries with
                        // the same ID abort the whole load.
                        modules.Add(genModule.ModuleID, genModule);
                    }
                }
                catch (Exception e)
                {
                    // Rethrowing with "throw e" resets the stack trace to this line.
                    throw e;
                }
            }
        }

        /// <summary>
        /// Checks license for the specific Module ID with respect to the current 
        /// environment and the current user
        /// <para>
        /// Calling code will manage the result:
        /// <list type="bullet">
        /// <item><b>OK</b> --> proceed</item>
        /// <item><b>UNKNOWN_MODULE, MODULE_NOT_ENABLED_FOR_USER</b> --> notify "Cannot load module"</item>
        /// <item><b>BADGE_NOT_ENABLED_FOR_USAGE</b> --> notify "Cannot load module with the current badge usage"</item>
        /// <item><b>SUBJECT_REQUIRED, EMPLOYEE_REQUIRED</b> --> notify "Operator or Employee type badge required"</item>
        /// <item><b>LOGIN_REQUIRED</b> --> notify "Login required"</item>
        /// <item><b>ONLINE_STATUS_REQUIRED</b> --> notify "Keep alive connection required"</item>
        /// <item><b>NO_VARIANT_MATCH</b> --> notify corresponding to the related WebApp
        /// <list type="bullet">
        /// <item><b>Webapp-A</b> --> notify "Missing Webapp A"</item>
        /// <item><b>Webapp-B</b> --> notify "Missing Webapp B"</item>
        /// <item><b>Webapp-C</b> --> notify "Missing Webapp C"</item>
        /// <item><b>Webapp-D</b> --> notify "Missing Webapp D"</item>
        /// </list>
        /// </item>
        /// <item><b>MISSING_LICENSE</b> --> notify "Missing license"</item>
        /// <item><b>MISSING_COMPATIBLE_HARDWARE</b> --> notify "Missing compatible HW"</item>
        /// </list>
        /// </para>
        /// </summary>
        /// <param name="_moduleID"></param>
        /// <param name="_onlineKeepAlive"></param>
        /// <param name="_variant"></param>
        /// <returns></returns>
        public static ApplicationModuleLicenseCheckResult CheckLicense(GenericModuleID _moduleID
                                                                                        , HRUser _user
                                                                                        , bool _onlineKeepAlive
                                                                                        , out int _variant
                                                                                        , out bool _needPIN)
        {
            _variant = -1;
            _needPIN = false;

            // managing badge readers as special case
            if (_moduleID == GenericModuleID.BadgeReaders)
            {
                // has a valid 912+ license
                if (!License.CheckModuleLicensed(_moduleID))
                {
                    return ApplicationModuleLicenseCheckResult.MISSING_LICENSE;
                }

                // has at least one BR compatible to EDENRED
                bool okEDENRED = false;
                // With no configured readers okEDENRED stays false and the result is
                // MISSING_COMPATIBLE_HARDWARE.
                foreach (ZTBadgeReader br in BadgeReaders.configuredReaders.Values)
                {
                    okEDENRED = okEDENRED || br.OkEDENRED;
                }

                if (!okEDENRED)
                {
                    return ApplicationModuleLicenseCheckResult.MISSING_COMPATIBLE_HARDWARE;
                }

                return ApplicationModuleLicenseCheckResult.OK;
            }

            if (!modules.ContainsKey(_moduleID)) 
            {
                return ApplicationModuleLicenseCheckResult.UNKNOWN_MODULE;
            }

            _needPIN = modules[_moduleID].NeedPin;

            // logged with a badge (having login data) and successfully identified,
            // without assigned modules or not containing the requested one
            if (_user.Modules == null || !_user.Modules.Contains(modules[_moduleID].ModuleCode))
            {
                if (_user.LoginData != null)
                {
                    return ApplicationModuleLicenseCheckResult.MODULE_NOT_ENABLED_FOR_USER;
                }
            }

            if (_user.Subject == null)
            {
                return ApplicationModuleLicenseCheckResult.SUBJECT_REQUIRED;
            }

            if (modules[_moduleID].NeedEmployee && _user.Employee == null)
            {
                return ApplicationModuleLicenseCheckResult.EMPLOYEE_REQUIRED;
            }

            if(modules[_moduleID].NeedLogin && _user.LoginData == null)
            {
                return ApplicationModuleLicenseCheckResult.LOGIN_REQUIRED;
            }

            if(modules[_moduleID].NeedOnline && ! _onlineKeepAlive)
            {
                return ApplicationModuleLicenseCheckResult.ONLINE_STATUS_REQUIRED;
            }

            // Every variant and web app is scanned without breaking, so when several match, the
            // last matching variant in file order wins.
            foreach (GenericModuleVariant v in modules[_moduleID].Variants)
            {
                foreach (GenericModuleWebApp wA in v.WebApps)
                {
                    ApplicationInfo app = ApplicationInfoDictionary.GetApplicationInfo(wA.WebApplication);
                    // The bounds are inclusive on both ends, and a web app that is not installed
                    // (null info) never matches.
                    if (app != null && app.NormalizedVersion.CompareTo(wA.MinVersion) >= 0 && app.NormalizedVersion.CompareTo(wA.MaxVersion) <= 0)
                    {
                        _variant = v.ModuleVariant;
                    }
                }
            }

            if (_variant < 0)
            {
                return ApplicationModuleLicenseCheckResult.NO_VARIANT_MATCH;
            }

            // check badge role to be used for the specific installation/module
            if (!_user.Badge.IsEnabledForUsage(modules[_moduleID].BadgeUsage))
            {
                return ApplicationModuleLicenseCheckResult.BADGE_NOT_ENABLED_FOR_USAGE;
            }

            // license control ALWAYS AT THE END of the checking flux!!!
            if (!License.CheckModuleLicensed(_moduleID))
            {
                return ApplicationModuleLicenseCheckResult.MISSING_LICENSE;
            }

            return ApplicationModuleLicenseCheckResult.OK;
        }

        /// <summary>
        /// Returns the ModuleCode corresponding to the ModuleID
        /// </summary>
        /// <param name="moduleId"></param>
        /// <returns></returns>
        public static string GetModuleCode(GenericModuleID moduleId)
        {
            // An unknown module gives an empty code rather than an exception.
            if (!modules.ContainsKey(moduleId)) { return string.Empty; }

            return modules[moduleId].ModuleCode;
        }
    }
}
