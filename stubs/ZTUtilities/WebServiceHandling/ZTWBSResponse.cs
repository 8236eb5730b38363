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
                string text = string.IsNullOrEmpty(Message) ? Status.ToString() : Message;
                return ErrorCode != 0 ? string.Format("{0} ({1}: {2})", text, Status, ErrorCode) : string.Format("{0} ({1})", text, Status);
            }
        }

        /// <summary>The service's own code and message, without the status.</summary>
        public string FormattedRawErrorMessage
        {
            get { return string.Format("[{0}] {1}", ErrorCode, Message); }
        }

        private static int CodeOf(Exception exception)
        {
            ZTWebServiceException wsEx = exception as ZTWebServiceException;
            return wsEx != null ? wsEx.Code : 0;
        }
    }
}
