// Stand-in for the maker's web-service status: ordered, so "worse than" tests work; every
// spelling the program uses for the same outcome is an alias of one value.
namespace ZTUtilities.WebServiceHandling
{
    public enum StatusValues
    {
        OK = 0,
        Ok = OK,
        Success = OK,
        OperationSuccessful = OK,
        Good = OK,
        SUCCESSFUL = OK,
        SUCCESS = OK,
        STATUS_OK = OK,
        ELABORATION_OK = OK,
        OK_GOON = OK,

        /// <summary>The service answered with a warning; data is still usable.</summary>
        WARNING = 1,
        INSUFFICIENT_DATA = WARNING,

        /// <summary>The service answered and refused the request (packet status KO, with its code).</summary>
        ERROR = 2,
        ServerError = ERROR,
        BusinessLogicFailed = ERROR,
        UserError = ERROR,
        ServerValidationError = ERROR,
        ErrorContent = ERROR,
        AppErrorResponse = ERROR,
        GENERIC_ERROR = ERROR,
        NOTHING_TO_DO = ERROR,

        /// <summary>The reply or the data to send could not be understood.</summary>
        INCONSISTENT_DATA_FROM_WBS = 3,
        ParseError = INCONSISTENT_DATA_FROM_WBS,
        ErrorValidatingData = INCONSISTENT_DATA_FROM_WBS,
        ClientValidationError = INCONSISTENT_DATA_FROM_WBS,

        /// <summary>The request cannot be made (web app not available, unknown table...).</summary>
        InvalidRequest = 4,

        /// <summary>The local database failed.</summary>
        DatabaseFault = 5,
        OperationFailed = DatabaseFault,

        /// <summary>The server could not be reached (no server, refused, timeout).</summary>
        GenericWebServiceException = 6,

        /// <summary>An unexpected exception ended the call.</summary>
        UnexpectedException = 7,
    }
}
