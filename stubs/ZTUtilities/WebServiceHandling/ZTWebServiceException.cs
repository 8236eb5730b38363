// Stand-in for the maker's web-service exceptions: a transport failure with its code, and a
// reply row that cannot be parsed.
using System;
using System.Net;

namespace ZTUtilities.WebServiceHandling
{
    public class ZTWebServiceException : Exception
    {
        /// <summary>HTTP status of the reply, or -1 when no reply arrived.</summary>
        public int Code { get; private set; }

        /// <summary>The message with the HTTP status when a reply arrived.</summary>
        public string FormattedMessage
        {
            get { return Code > 0 ? string.Format("[{0}] {1}", Code, Message) : Message; }
        }

        public ZTWebServiceException(Exception inner)
            : base(inner == null ? "web service error" : inner.Message, inner)
        {
            Code = -1;
            WebException webEx = inner as WebException;
            HttpWebResponse response = webEx == null ? null : webEx.Response as HttpWebResponse;
            if (response != null)
                Code = (int)response.StatusCode;
        }
    }

    public class WBSRowParseException : Exception
    {
        public WBSRowParseException(string message) : base(message)
        {
        }
    }
}
