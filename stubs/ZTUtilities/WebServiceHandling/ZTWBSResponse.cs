// Stand-in for the maker's web-service response: status, error code, message and the data.
using System;

namespace ZTUtilities.WebServiceHandling
{
    public class ZTWBSResponse<T>
    {
        public StatusValues Status { get; set; }
        public int ErrorCode { get; set; }
        public string Message { get; set; }
        public T DataContent { get; set; }
        public Exception Exception { get; set; }

        public ZTWBSResponse(StatusValues status, int errorCode, string message)
            : this(status, errorCode, message, default(T))
        {
        }

        public ZTWBSResponse(StatusValues status, int errorCode, string message, T dataContent)
        {
            Status = status;
            ErrorCode = errorCode;
            Message = message ?? string.Empty;
            DataContent = dataContent;
        }

        public ZTWBSResponse(StatusValues status, Exception exception)
            : this(status, CodeOf(exception), exception == null ? string.Empty : exception.Message)
        {
            Exception = exception;
        }

        public ZTWBSResponse(Exception exception)
            : this(StatusValues.UnexpectedException, exception)
        {
        }

        /// <summary>The message as the user sees it: what went wrong, with the service code if any.</summary>
        public string FormattedErrorMessage
        {
            get
            {
                string status = StatusName(Status);
                string text = string.IsNullOrEmpty(Message) ? status : Message;
                return ErrorCode != 0 ? string.Format("{0} ({1}: {2})", text, status, ErrorCode) : string.Format("{0} ({1})", text, status);
            }
        }

        /// <summary>The service's own code and message, without the status.</summary>
        public string FormattedRawErrorMessage
        {
            get { return string.Format("[{0}] {1}", ErrorCode, Message); }
        }

        /// <summary>The main name of a status (its aliases share the value).</summary>
        public static string StatusName(StatusValues status)
        {
            switch (status)
            {
                case StatusValues.OK: return "OK";
                case StatusValues.WARNING: return "WARNING";
                case StatusValues.ERROR: return "ERROR";
                case StatusValues.INCONSISTENT_DATA_FROM_WBS: return "INCONSISTENT_DATA_FROM_WBS";
                case StatusValues.InvalidRequest: return "InvalidRequest";
                case StatusValues.DatabaseFault: return "DatabaseFault";
                case StatusValues.GenericWebServiceException: return "GenericWebServiceException";
                case StatusValues.UnexpectedException: return "UnexpectedException";
                default: return ((int)status).ToString();
            }
        }

        private static int CodeOf(Exception exception)
        {
            ZTWebServiceException wsEx = exception as ZTWebServiceException;
            return wsEx != null ? wsEx.Code : 0;
        }
    }
}
