// Stand-in for the maker's ZTConfiguration value types: log levels, module and menu ids, and the
// enums that parameters hold (read back with Configuration.GetValueAsEnum).
namespace ZTConfiguration
{
    /// <summary>
    /// Log levels from least to most detailed; an entry is written when its level is at or below
    /// the configured one. Other spellings are aliases of these levels.
    /// </summary>
    public enum LogLevel
    {
        ERROR = 0,
        WARNING = 1,
        INFO = 2,
        VERBOSE = 3,
        DEBUG = 4,
        SQL = 5,

        Error = ERROR,
        LOG_ERROR = ERROR,
        LOG_LEVEL_ERROR = ERROR,
        logERROR = ERROR,
        MajorError = ERROR,
        Severe = ERROR,
        LEVEL_1 = ERROR,
        Info = INFO,
        LOG_INFORMATION = INFO,
        Message = INFO,
        BASIC = INFO,
        LEVEL_2 = INFO,
        TableActionsLog = INFO,
        Detailed = VERBOSE,
        DETAILED = VERBOSE,
        logVERBOSE = VERBOSE,
        FULL = VERBOSE,
        LEVEL_3 = VERBOSE,
        BadgeReader = VERBOSE,
        Debug = DEBUG,
        Debugging = DEBUG,
        LOG_DEBUG = DEBUG,
        SilentDebug = DEBUG,
        TRIAL = DEBUG,
    }

    /// <summary>The program's modules (licences, menus and the module a transaction came from).</summary>
    public enum GenericModuleID
    {
        None,
        TandA,
        HM3,
        GTL_TRANSACTION,
        EDENRED,
        BadgeReaders,
        VoiceCommunication,
        Anomalies,
        Applications,
        BRM,
        CarPickup,
        Documents,
        IncomingRequests,
        ManualCambioTurno,
        MiniCanteenND,
        MiniCanteenNTD1,
        MiniCanteenNTD2,
        MyDocuments,
        MyShifts,
        Notifications,
        PersonalRequests,
        ProductionGO,
        Totalizers,
        WorkgroupShifts,
        CALENDAR,
        TEMPOSTIMBR,
        MODULE_DOC_MGMT,
        MODULE_EXT_CERT,
        MODULE_TGA,

        MODULE_TANDA = TandA,
        Edenred = EDENRED,
        Totalizer = Totalizers,
        CalendarUI = CALENDAR,
        _Calendar = CALENDAR,
        _MonthlyCard = TEMPOSTIMBR,
        PRESENCES = TEMPOSTIMBR,
    }

    public enum SubMenuID
    {
        Home,
        PersonalData,
        TimeAndAttendance,
        Canteen,
        Production,
        Shifts,
        Car,
    }

    /// <summary>Badge reader technology.</summary>
    public enum Technology
    {
        Undefined,
        Disabled,
        Magnetic,
        RFID433MHz,
    }

    /// <summary>How a badge reader's data is decoded.</summary>
    public enum Codify
    {
        NotCodified,
        EDENRED,
        VALNOTIA,
        VALNOTIAEMB,
    }

    /// <summary>How the stamp direction follows from a badge read.</summary>
    public enum DirectionalMode
    {
        NoChange,
        AlwaysIN,
        AlwaysOUT,
        InverseEveryOther,
    }

    /// <summary>Production (GTL) terminal mode.</summary>
    public enum Mode
    {
        Online,
        Offline,
        HandHeld,
        Study,
    }

    public enum HM3ServiceType
    {
        NOT_ACTIVE,
        Standard,
        RESTAURANT,
        QUICK,
        NO_RESERVATION,
        ANONIMOUS_RESERVATION,
        BuffetAndDelivery,
        OnlyBuffet,
        CoveredTables,
        NutrimealMinimalistic,
        SNACK,

        // The server's service codes as ServiceTypeConverter names them: P (first) is the menu
        // reservation, C consumption with no reservation, A anonymous reservation, M (service 5)
        // the single-service quick reservation.
        BREAKFAST = RESTAURANT,
        LUNCH = NO_RESERVATION,
        DINNER = ANONIMOUS_RESERVATION,
        MIDNIGHT = QUICK,
    }

    /// <summary>Serial port of a printer.</summary>
    public enum Port
    {
        None,
        COM1,
        COM2,
        COM3,
        COM4,
    }

    /// <summary>How the time and attendance screen takes the stamp direction.</summary>
    public enum RegistrationMode
    {
        TOUCH_ENTERING_EXITING,
        TOUCH_EXITING_ENTERING,
        TOUCH_SELECT_ENTERING,
        TOUCH_SELECT_EXITING,
        TOUCH_AUTO_DIRECTION,
        QRCODE_AUTO_DIRECTION,
    }

    public enum BadgeFilterMode
    {
        NO_FILTER,
        ACTIVE_WHITELIST,
        /// <summary>Only badges present and enabled for attendance (any filter mode other than the two above).</summary>
        ACTIVE_PRESENCE,
    }
}
