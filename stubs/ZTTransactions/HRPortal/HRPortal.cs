// Stand-in for the maker's ZTTransactions HR portal side: keep-alive, terminal registration, badge
// check and the calls that send stamps and download the T&A tables.
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using ZTTransactions.Classes;
using ZTUtilities.Logging;
using ZTUtilities.VersioningControl;
using ZTUtilities.WebServiceHandling;

namespace ZTTransactions.HRPortal
{
    /// <summary>
    /// The one place where the library talks to the HR portal, through the web-service client: each
    /// service of the "ZTTransactions" namespace answers {"Status":"OK"|"KO", "ErrorCode":n,
    /// "ErrorDescription":"...", "Data":...}.
    /// </summary>
    internal class PortalLink : WBSClient
    {
        public const string NAMESPACE = "ZTTransactions";

        public const string SERVICE_KEEPALIVE = "ztt_keepalive";
        public const string SERVICE_REGISTER = "ztt_register";
        public const string SERVICE_CHECKBADGE = "ztt_checkbadge";
        public const string SERVICE_STAMP = "ztt_stamp";
        public const string SERVICE_SUBJECTS = "ztt_subjects";
        public const string SERVICE_BADGES = "ztt_badges";
        public const string SERVICE_WHITELIST = "ztt_whitelist";
        public const string SERVICE_REASONS = "ztt_reasons";
        public const string SERVICE_ALARMS = "ztt_alarms";
        public const string SERVICE_HOLIDAYS = "ztt_holidays";
        public const string SERVICE_NOTIFICATIONS = "ztt_notifications";
        public const string SERVICE_WEBAPPS = "ztt_webapps";

        private PortalLink(string service)
            : base(ApplicationInfoDictionary.GetWebAppPath(WebApp.HumanResources), service, NAMESPACE)
        {
        }

        /// <summary>
        /// Runs a portal service (as the terminal, no user) and returns its "Data" turned into T.
        /// </summary>
        public static ZTWBSResponse<T> Call<T>(string service, params object[] parameters)
        {
            ZTWBSResponse<string> answer = new PortalLink(service).RunWbs(SPContext.HRTerminals_SPContext, parameters);
            if (answer.Status != StatusValues.OK)
                return new ZTWBSResponse<T>(answer.Status, answer.ErrorCode, answer.Message);
            try
            {
                JObject packet = JObject.Parse(answer.DataContent ?? string.Empty);
                if (!string.Equals((string)packet["Status"], "OK", StringComparison.OrdinalIgnoreCase))
                    return new ZTWBSResponse<T>(StatusValues.ERROR, (int?)packet["ErrorCode"] ?? 0, (string)packet["ErrorDescription"] ?? service + " failed");
                JToken data = packet["Data"];
                T content = data == null || data.Type == JTokenType.Null ? default(T) : data.ToObject<T>();
                return new ZTWBSResponse<T>(StatusValues.OK, 0, string.Empty, content);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntryUnexpectedException(ex, "bad answer from " + service);
                return new ZTWBSResponse<T>(StatusValues.INCONSISTENT_DATA_FROM_WBS, 0, ex.Message);
            }
        }

        public static ZTWBSResponse<object> Call(string service, params object[] parameters)
        {
            return Call<object>(service, parameters);
        }
    }

    /// <summary>
    /// Checks the portal link and keeps ZTotemConnectionStatus up to date.
    /// </summary>
    public static class HRPortalKeepAlive
    {
        /// <summary>
        /// Extra text sent with every keep-alive (the engine version, when one runs).
        /// </summary>
        public static string ExtraMessage { get; set; }

        public static bool Check(out string error)
        {
            ZTWBSResponse<object> answer = PortalLink.Call(PortalLink.SERVICE_KEEPALIVE, ExtraMessage ?? string.Empty);
            bool online = answer.Status == StatusValues.OK;
            if (online)
                ZTotemConnectionStatus.Status = ConnectionStatus.online;
            else if (answer.Status == StatusValues.ERROR || answer.Status == StatusValues.INCONSISTENT_DATA_FROM_WBS)
                ZTotemConnectionStatus.Status = ConnectionStatus.faulty;
            else
                ZTotemConnectionStatus.Status = ConnectionStatus.offline;
            error = online ? "OK" : answer.Message;
            return online;
        }
    }

    public static class Registration
    {
        /// <summary>
        /// Registers this terminal on the portal; 0 when done, otherwise the error code, with a message.
        /// </summary>
        public static int TryTerminalRegistration(out string error)
        {
            ZTWBSResponse<object> answer = PortalLink.Call(PortalLink.SERVICE_REGISTER, HRPortalKeepAlive.ExtraMessage ?? string.Empty);
            if (answer.Status == StatusValues.OK)
            {
                error = "Terminal registered";
                return 0;
            }
            error = answer.Message;
            return answer.ErrorCode != 0 ? answer.ErrorCode : 1;
        }
    }

    public static class CheckBadge
    {
        /// <summary>
        /// Asks the portal who owns the badge; the answer carries subject, badge, employee, login and modules.
        /// </summary>
        public static ZTWBSResponse<HRUser> CheckHRPortalBadge(string idTicket)
        {
            ZTWBSResponse<HRUser> answer = PortalLink.Call<HRUser>(PortalLink.SERVICE_CHECKBADGE, idTicket);
            if (answer.Status == StatusValues.OK && answer.DataContent == null)
                return new ZTWBSResponse<HRUser>(StatusValues.GENERIC_ERROR, 0, "badge not found");
            if (answer.Status == StatusValues.OK && answer.DataContent.Pin == null)
                answer.DataContent.Pin = new UserPin();
            return answer;
        }
    }
}
