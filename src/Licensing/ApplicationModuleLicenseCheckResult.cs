namespace IxmeTia.Licensing
{
    /// <summary>
    /// No member has an explicit value, so values follow declaration order from zero. OK is 0,
    /// which means default(ApplicationModuleLicenseCheckResult) and an unset field both read as OK,
    /// not as a failure. Inserting, removing or reordering members changes the numeric value of
    /// every member after that point, which breaks any code that stores, transmits or compares
    /// these results as integers. Add new outcomes at the end to keep existing values stable. All
    /// members except OK describe a reason the module may not run, so a check for success only
    /// needs to compare against OK.
    /// </summary>
    public enum ApplicationModuleLicenseCheckResult
    {
        /// <summary>
        /// License check successful
        /// </summary>
        OK,
        /// <summary>
        /// No license file for module
        /// </summary>
        MISSING_LICENSE,
        /// <summary>
        /// License file exists, but doesn't allow this hardware
        /// </summary>
        MISSING_COMPATIBLE_HARDWARE,
        /// <summary>
        /// Badge does not match the one specified in the license
        /// </summary>
        BADGE_NOT_COMPATIBLE,
        /// <summary>
        /// Module name does not exist in the software packages of this application build
        /// </summary>
        UNKNOWN_MODULE,
        /// <summary>
        /// Can't find license for the specified variant(s) in the specified module/PCSerialNumber combo
        /// </summary>
        NO_VARIANT_MATCH,
        /// <summary>
        /// Module is not enabled for the user when the application is the HMI
        /// </summary>
        MODULE_NOT_ENABLED_FOR_USER,
        /// <summary>
        /// Module requires subject to be specified, but caller didn't specify one
        /// </summary>
        SUBJECT_REQUIRED,
        /// <summary>
        /// Module requires employee to be specified, but caller didn't specify one
        /// </summary>
        EMPLOYEE_REQUIRED,
        /// <summary>
        /// Module requires login, but there is nobody logged in
        /// </summary>
        LOGIN_REQUIRED,
        /// <summary>
        /// Module requires online status, but the communication plugin is offline
        /// </summary>
        ONLINE_STATUS_REQUIRED,
        /// <summary>
        /// Module requires offline status, but the communication plugin is online
        /// </summary>
        OFFLINE_STATUS_REQUIRED,
        /// <summary>
        /// Required external software not found
        /// </summary>
        EXT_APP_NOT_FOUND,
        /// <summary>
        /// Required external software version does not match in the enum of required versions
        /// </summary>
        EXT_APP_WRONG_VERSION,
        /// <summary>
        /// Module doesn't allow the terminal running it
        /// </summary>
        TERMINAL_NOT_ALLOWED,
        /// <summary>
        /// Module doesn't allow the employee assigned
        /// </summary>
        EMPLOYEE_NOT_ALLOWED,
        /// <summary>
        /// Module does not have a working configuration
        /// </summary>
        MISSING_CONFIGURATION,
        /// <summary>
        /// Module is not enabled for usage with this type of badge
        /// </summary>
        BADGE_NOT_ENABLED_FOR_USAGE,
        /// <summary>
        /// Module is not found to be enabled in current time of day
        /// </summary>
        MODULE_NOT_ENABLED_AT_THIS_TIME,
    }
}
