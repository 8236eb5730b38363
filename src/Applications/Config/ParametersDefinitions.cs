/*
 * Registers default values for the program's parameters with ZTConfiguration, section by section,
 * and puts a numeric range and a unit on some of them. Each Configuration.AddParameter call
 * returns a Parameter, which Limits then fills in with MinValue, MaxValue and Measure. Sections
 * and names come from two enum families, ParametersSectionsName with ParametersName and SectionDef
 * with ParamDef, and AddParameter takes either. One reader array near the end serves as the
 * default of four multiple-choice parameters.
 */
using ZTConfiguration;

namespace IxmeTia.Applications.Config
{
    /// <summary>
    /// Declares the program's parameters that need a value other than the empty default, with
    /// their types, defaults and limits. Called at start after the stored values are loaded;
    /// stored values still win over these defaults.
    /// </summary>
    internal static class ParametersDefinitions
    {
        public static void AddParameters()
        {
            // Terminal
            Configuration.AddParameter(ParametersSectionsName.TERMINAL, ParametersName.TERM_LANGUAGE, ParameterType.STRING, "ENG");
            // Volume and brightness are percentages from 0 to 100; the wizard offers them in steps
            // of ten through its levelItems, and the default 50 is one of those steps.
            Limits(Configuration.AddParameter(ParametersSectionsName.TERMINAL, ParametersName.TERM_VOLUME_LEVEL, ParameterType.INTEGER, 50), 0, 100, "%");
            Limits(Configuration.AddParameter(ParametersSectionsName.TERMINAL, ParametersName.TERM_BRIGHTNESS_POWER_ON, ParameterType.INTEGER, 100), 0, 100, "%");
            // The wizard's device combos edit only the power-on brightness, so this value keeps
            // its default unless it is set some other way.
            Limits(Configuration.AddParameter(ParametersSectionsName.TERMINAL, ParametersName.TERM_BRIGHTNESS_POWER_OFF, ParameterType.INTEGER, 20), 0, 100, "%");
            // Both idle times are in seconds, up to 86400, which is one day; 0 is inside the
            // range.
            Limits(Configuration.AddParameter(ParametersSectionsName.TERMINAL, ParametersName.TERM_BLIGHT_OFF_TIME, ParameterType.INTEGER, 300), 0, 86400, "s");
            Limits(Configuration.AddParameter(ParametersSectionsName.TERMINAL, ParametersName.TERM_DISPLAY_OFF_TIME, ParameterType.INTEGER, 600), 0, 86400, "s");
            Configuration.AddParameter(ParametersSectionsName.TERMINAL, ParametersName.TERM_WIZARD_MODE, ParameterType.BOOLEAN, false);

            // System
            Configuration.AddParameter(ParametersSectionsName.SYSTEM, ParametersName.LOG_LEVEL, ParameterType.ENUM, LogLevel.INFO);

            // Connections
            Configuration.AddParameter(ParametersSectionsName.HR_PORTAL_CONNECTION, ParametersName.HRP_ATTENDANCE_USE_HR_PORTAL, ParameterType.BOOLEAN, true);
            Configuration.AddParameter(ParametersSectionsName.PORTAL_TERMINAL_TYPE, ParametersName.PTT_APPLICATION_MODULE_ID, ParameterType.ENUM, GenericModuleID.None);
            Configuration.AddParameter(ParametersSectionsName.WCF_CONNECTIONS, ParametersName.WCF_USE_CUSTOM_CERTIFICATE_ENABLED, ParameterType.BOOLEAN, false);
            Configuration.AddParameter(ParametersSectionsName.REMOTE_READERS, ParametersName.RR_ENABLED, ParameterType.BOOLEAN, false);

            // External engine
            Configuration.AddParameter(ParametersSectionsName.LITE, ParametersName.LTE_USES_ZTLITE, ParameterType.BOOLEAN, false);
            // Measured in milliseconds, up to 60000 (one minute); the default 5000 is five
            // seconds.
            Limits(Configuration.AddParameter(ParametersSectionsName.LITE, ParametersName.LTE_TIME_TO_WAIT, ParameterType.INTEGER, 5000), 0, 60000, "ms");

            // Canteen delivery
            Configuration.AddParameter(ParametersSectionsName.HM3_DELIVERY, ParametersName.HM3D_DELIVERY_SERVICES_TYPE, ParameterType.ENUM, HM3ServiceType.NOT_ACTIVE);
            // This call and the next use the SectionDef and ParamDef names instead of the
            // ParametersSectionsName ones above; AddParameter accepts both.
            Configuration.AddParameter(SectionDef.HM3_Sender, ParamDef.SendListMaxSize, ParameterType.INTEGER, 50);
            Configuration.AddParameter(SectionDef.HM3, ParamDef.HM3_Rate, ParameterType.INTEGER, 10);

            // Maintenance PIN: wrong entries allowed before the menu locks
            Limits(Configuration.AddParameter(SectionDef.Maintenance, ParamDef.MainMaxAttempt, ParameterType.INTEGER, 3), 1, 99, string.Empty);

            // Production tracking: buffered transactions sent per round
            Configuration.AddParameter(SectionDef.GeneralTimingLog, ParamDef.TransactionBufferSize, ParameterType.INTEGER, 50);

            // Screen timeouts (seconds)
            Limits(Configuration.AddParameter(SectionDef.TIMEOUTS, ParamDef.WINDOWS_TIMEOUT, ParameterType.INTEGER, 60), 5, 3600, "s");
            // Up to 300 seconds, which is five minutes; the default of 5 lies inside the range.
            Limits(Configuration.AddParameter(SectionDef.TANDA_MODE, ParamDef.TIMEOUT_RUP, ParameterType.INTEGER, 5), 1, 300, "s");
            Limits(Configuration.AddParameter(SectionDef.SHOW_MESSAGE, ParamDef.MSG_MAX_TIMEOUT, ParameterType.INTEGER, 10), 1, 300, "s");

            // Personal PIN length (the keypad takes up to 10 digits)
            Limits(Configuration.AddParameter(SectionDef._API_Web_Server_ERM, ParamDef._CHN_PersonalCodeMinLength, ParameterType.INTEGER, 4), 1, 10, string.Empty);
            // The upper limit of 10 matches MaxPinLength in PinRequestUI, so the longest allowed
            // personal PIN can still be typed on its keypad.
            Limits(Configuration.AddParameter(SectionDef._API_Web_Server_ERM, ParamDef._CHN_PersonalCodeMaxLength, ParameterType.INTEGER, 10), 1, 10, string.Empty);

            // Time and attendance: the readers whose badges each idle-screen state takes (the
            // keyboard entry, the local readers, the external engine's readers, remote readers)
            SectionDef[] readers = { SectionDef.BADGE_READER_EXT, SectionDef.INTERNALREADER, SectionDef.EXTERNALREADER, SectionDef.BADGE_READER_KBPAD,
                SectionDef.BADGE_READER_RES_DIGITAL, SectionDef.BADGE_READER_ITRES, SectionDef.BADGE_READER_LEAF, SectionDef.BADGE_READER_SMARTWATCH, SectionDef.BADGE_READER_QR };
            // The same nine-section array is the default for each of the four scenario parameters,
            // so by default every listed reader section is selected in each of them.
            Configuration.AddParameter(SectionDef.EXTERN_READER_REGISTRATION_SCENARIOS, ParamDef.EXTERN_READER_INSTRUCTION_MODE_SCENARIO_ALLOWED, ParameterType.MULTIPLE_CHECK_ENUM, readers);
            Configuration.AddParameter(SectionDef.EXTERN_READER_REGISTRATION_SCENARIOS, ParamDef.EXTERN_READER_SELECT_REASON_SCENARIO_ALLOWED, ParameterType.MULTIPLE_CHECK_ENUM, readers);
            Configuration.AddParameter(SectionDef.EXTERN_READER_REGISTRATION_SCENARIOS, ParamDef.EXTERN_READER_REVIEW_STAMPS_SCENARIO_ALLOWED, ParameterType.MULTIPLE_CHECK_ENUM, readers);
            Configuration.AddParameter(SectionDef.EXTERN_READER_REGISTRATION_SCENARIOS, ParamDef.EXTERN_READER_SERVICES_MENU_SCENARIO_ALLOWED, ParameterType.MULTIPLE_CHECK_ENUM, readers);
            // Seconds, from 1 to 300, default 5, the same range as the other screen timeouts
            // above.
            Limits(Configuration.AddParameter(SectionDef.TandA, ParamDef.TandATimeoutWindow, ParameterType.INTEGER, 5), 1, 300, "s");
            // In and out beeps default to the same BeepType value; the error beep and the refused
            // car pickup beep share another value.
            Configuration.AddParameter(SectionDef.TANDA_MODE, ParamDef.BEEP_IN_TYPE, ParameterType.ENUM, CommonUtilities.OS.BeepType.MBICONASTERISK);
            Configuration.AddParameter(SectionDef.TANDA_MODE, ParamDef.BEEP_OUT_TYPE, ParameterType.ENUM, CommonUtilities.OS.BeepType.MBICONASTERISK);
            Configuration.AddParameter(SectionDef.TANDA_MODE, ParamDef.BEEP_ERROR_TYPE, ParameterType.ENUM, CommonUtilities.OS.BeepType.HR_2200Hz_250ms);

            // Car pickup: the beep of a refused vehicle or read
            Configuration.AddParameter(SectionDef.HCF, ParamDef.BeepsType, ParameterType.ENUM, CommonUtilities.OS.BeepType.HR_2200Hz_250ms);
        }

        /// <summary>
        /// Sets the range and unit on the Parameter that AddParameter returned. The limits are
        /// doubles even for INTEGER parameters, and string.Empty is passed where a value has no
        /// unit.
        /// </summary>
        private static void Limits(Parameter par, double min, double max, string measure)
        {
            par.MinValue = min;
            par.MaxValue = max;
            par.Measure = measure;
        }
    }
}
