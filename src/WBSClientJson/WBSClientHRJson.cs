/*
 * Runs a web service through the base WBSClient and turns its raw text reply into a typed
 * HRJsonObject. Transport failures return at once without data. Otherwise the body is
 * deserialized, and a "KO" status in the packet becomes an ERROR response carrying the packet's
 * code and description. Any other status is mapped to a StatusValues member. Deserialization and
 * unexpected errors are logged and returned as failure responses instead of being thrown.
 */
using Newtonsoft.Json;

using ZTTransactions.Classes;

using ZTUtilities.Logging;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.WBSClientJson
{
    class WBSClientHRJson<T> : WBSClient where T : HRJsonObject, new()
    {
        public WBSClientHRJson(string webAppAbsolutePath, string serviceName, string wbsNamespace) : base(webAppAbsolutePath, serviceName, wbsNamespace)
        {
        }

        /// <summary>
        /// Convenience overload that takes only the SPContext from the login data.
        /// </summary>
        protected ZTWBSResponse<T> RunJsonWbs(Login loginData, params object[] wbsSpecificParameters)
        {
            return RunJsonWbs(loginData.SPContext, wbsSpecificParameters);
        }

        protected ZTWBSResponse<T> RunJsonWbs(SPContext spContext, params object[] wbsSpecificParameters)
        {
            ZTWBSResponse<string> wbsResult = RunWbs(spContext, wbsSpecificParameters);
            // Relies on enum ordering: any status above OK counts as failure and carries no
            // content.
            if (wbsResult.Status > StatusValues.OK)
            {
                /* Restituisce immediatamente controllo al chiamante perchè non ci sono dati ritornati */
                return new ZTWBSResponse<T>(wbsResult.Status, wbsResult.ErrorCode, wbsResult.Message);
            }

            /* Deserializza dati */
            try
            {
                // A null DataContent throws here and is reported through the general catch.
                string logStr = string.Format("{0} json size = {1} characters", typeof(T).Name, wbsResult.DataContent.Length);
                LogWriter.WriteLogEntry(logStr, ZTConfiguration.LogLevel.LEVEL_3);

                T wspacket = JsonConvert.DeserializeObject<T>(wbsResult.DataContent);

                // "KO" is compared case-sensitively, so "ko" does not count as failure here; it is
                // then parsed like any other status.
                if (wspacket.Status == "KO")
                {
                    string errorString = string.Format("Status {0}{3}ErrorCode:{1}{3}ErrorDescription:{2}", wspacket.Status, wspacket.ErrorCode, wspacket.ErrorDescription, System.Environment.NewLine);
                    // Failures are logged at LEVEL_1 together with the raw body, URL and call
                    // parameters; successes use LEVEL_2 below.
                    LogWriter.WriteLogEntryServletRequest(ZTConfiguration.LogLevel.LEVEL_1, errorString, wbsResult.DataContent, _wbsUrl, _wbsBeginMethod.GetParameters(), _logWbsParams.ToArray());
                    return new ZTWBSResponse<T>(StatusValues.ERROR, wspacket.ErrorCode, wspacket.ErrorDescription, wspacket);
                }

                string logWbs = string.Format("Status {0}{2}{1} json deserialized correctly", wspacket.Status, wspacket.GetType().Name, System.Environment.NewLine);
                LogWriter.WriteLogEntryServletRequest(ZTConfiguration.LogLevel.LEVEL_2, logWbs, wbsResult.DataContent, _wbsUrl, _wbsBeginMethod.GetParameters(), _logWbsParams.ToArray());

                StatusValues statusValue;

                try
                {
                    // Parsing ignores case, so "ok" maps to OK; a status that names no member, or
                    // a null one, falls back to OK. A numeric string also parses, even to an
                    // undefined value.
                    statusValue = (StatusValues)(System.Enum.Parse(typeof(StatusValues), wspacket.Status, true));
                }
                catch
                {
                    statusValue = StatusValues.OK;
                }

                return new ZTWBSResponse<T>(statusValue, 0, string.Empty, wspacket);
            }
            catch (JsonSerializationException deserializationException)
            {
                LogWriter.WriteLogEntryUnexpectedException(deserializationException);
                return new ZTWBSResponse<T>(StatusValues.INCONSISTENT_DATA_FROM_WBS, deserializationException);
            }
            catch (System.Exception generalException)
            {
                LogWriter.WriteLogEntryUnexpectedException(generalException);
                return new ZTWBSResponse<T>(generalException);
            }
        }
    }
}
