// Stand-in for the maker's HR-portal web-service client: each call is an HTTP POST to
// {portal}/{web app path}/{namespace}/{service} with the parameters as a JSON array of strings
// and the session context in the X-SPContext header; the reply text is the data.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZTConfiguration;
using ZTUtilities.Logging;
using ZTUtilities.Utility;

namespace ZTUtilities.WebServiceHandling
{
    public class WBSClient
    {
        public const string SP_CONTEXT_HEADER = "X-SPContext";
        private const int DEFAULT_TIMEOUT_MS = 30000;

        private readonly string webAppAbsolutePath;
        private readonly string serviceName;
        private readonly string wbsNamespace;

        /// <summary>Address of the last call.</summary>
        protected string _wbsUrl;
        /// <summary>Method whose parameter names label the logged values.</summary>
        protected MethodInfo _wbsBeginMethod;
        /// <summary>Values sent in the last call, for the log.</summary>
        protected List<object> _logWbsParams = new List<object>();

        public WBSClient(string webAppAbsolutePath, string serviceName, string wbsNamespace)
        {
            this.webAppAbsolutePath = webAppAbsolutePath ?? string.Empty;
            this.serviceName = serviceName;
            this.wbsNamespace = wbsNamespace;
            _wbsBeginMethod = typeof(WBSClient).GetMethod("ServiceCall", BindingFlags.NonPublic | BindingFlags.Static);
            _wbsUrl = BuildUrl(PortalAddress);
        }

        /// <summary>HR portal base address, from the configuration.</summary>
        public static string PortalAddress
        {
            get { return Configuration.GetValue(SectionDef.HR_PORTAL_CONNECTION, ParamDef.HRP_MASTER_URL) ?? string.Empty; }
        }

        protected ZTWBSResponse<string> RunWbs(SPContext spContext, params object[] wbsSpecificParameters)
        {
            string portal = PortalAddress;
            _wbsUrl = BuildUrl(portal);
            _logWbsParams = new List<object>();
            if (wbsSpecificParameters != null)
            {
                foreach (object p in wbsSpecificParameters)
                    _logWbsParams.Add(ToParameterString(p));
            }

            if (string.IsNullOrEmpty(portal.Trim()))
            {
                LogWriter.WriteLogEntry("HR portal address not configured: " + serviceName + " not called", LogLevel.ERROR);
                return new ZTWBSResponse<string>(StatusValues.GenericWebServiceException, -1, "HR portal address not configured");
            }

            string body = JsonConvert.SerializeObject(_logWbsParams);
            string context = JsonConvert.SerializeObject(spContext ?? new SPContext());
            try
            {
                string reply = Post(_wbsUrl, context, body);
                return new ZTWBSResponse<string>(StatusValues.OK, 0, string.Empty, reply);
            }
            catch (WebException ex)
            {
                ZTWebServiceException wsEx = new ZTWebServiceException(ex);
                LogWriter.WriteLogEntryGenericWebException(LogLevel.ERROR, wsEx, _wbsUrl, ParameterNames(), _logWbsParams.ToArray());
                if (ex.Response != null)
                    return new ZTWBSResponse<string>(StatusValues.ServerError, wsEx.Code, ex.Message);
                return new ZTWBSResponse<string>(StatusValues.GenericWebServiceException, wsEx);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntryUnexpectedException(ex, "calling " + _wbsUrl);
                return new ZTWBSResponse<string>(ex);
            }
        }

        /// <summary>
        /// Reads a reply of the form {"Status":"OK"|"KO", "ErrorCode":n, "ErrorDescription":"...",
        /// "Message":"...", "Data":[...]}: true for OK with the message and the data rows as text,
        /// false for KO with the error description. A reply that is not such an object throws
        /// WBSRowParseException.
        /// </summary>
        protected bool ParseTotemStyleResponseMessage(string response, out string message, out List<string> parsedData)
        {
            parsedData = new List<string>();
            JObject packet;
            try
            {
                packet = JObject.Parse(response ?? string.Empty);
            }
            catch (JsonException ex)
            {
                throw new WBSRowParseException("reply is not a status packet: " + ex.Message);
            }

            string status = (string)packet["Status"] ?? string.Empty;
            if (string.Equals(status, "KO", StringComparison.OrdinalIgnoreCase))
            {
                message = (string)packet["ErrorDescription"] ?? string.Empty;
                return false;
            }
            if (!string.Equals(status, "OK", StringComparison.OrdinalIgnoreCase))
                throw new WBSRowParseException("unknown reply status '" + status + "'");

            message = (string)packet["Message"] ?? (string)packet["ErrorDescription"] ?? string.Empty;
            JArray data = packet["Data"] as JArray;
            if (data != null)
            {
                foreach (JToken row in data)
                    parsedData.Add(row.Type == JTokenType.String ? (string)row : row.ToString(Formatting.None));
            }
            return true;
        }

        private string BuildUrl(string portal)
        {
            return string.Format("{0}/{1}/{2}/{3}", (portal ?? string.Empty).Trim().TrimEnd('/'), webAppAbsolutePath.Trim('/'), wbsNamespace, serviceName);
        }

        private string[] ParameterNames()
        {
            return Array.ConvertAll(_wbsBeginMethod.GetParameters(), p => p.Name);
        }

        /// <summary>Parameters travel as text: dates as yyyy-MM-dd HH:mm:ss, numbers invariant, lists as JSON.</summary>
        private static string ToParameterString(object value)
        {
            if (value == null)
                return string.Empty;
            if (value is string)
                return (string)value;
            if (value is DateTime)
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            if (value is IEnumerable)
                return JsonConvert.SerializeObject(value);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>Positional parameters carry no names: the log labels them param0, param1...</summary>
        private static void ServiceCall()
        {
        }

        private static string Post(string url, string spContext, string parameters)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/json; charset=utf-8";
            request.Headers[SP_CONTEXT_HEADER] = spContext;
            request.Timeout = ConnectionTimeout();
            request.ReadWriteTimeout = request.Timeout;
            IWebProxy proxy = WebProxyManager.GetProxy();
            if (proxy != null)
                request.Proxy = proxy;

            byte[] bytes = Encoding.UTF8.GetBytes(parameters);
            request.ContentLength = bytes.Length;
            using (Stream s = request.GetRequestStream())
            {
                s.Write(bytes, 0, bytes.Length);
            }
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        internal static int ConnectionTimeout()
        {
            try
            {
                int timeout = Configuration.GetValueAsInt(SectionDef.CONNECTION, ParamDef.GENERIC_CONNECTION_TIMEOUT);
                return timeout > 0 ? timeout : DEFAULT_TIMEOUT_MS;
            }
            catch (Exception)
            {
                return DEFAULT_TIMEOUT_MS;
            }
        }
    }
}
