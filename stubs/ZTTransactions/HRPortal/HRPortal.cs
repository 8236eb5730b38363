// Stand-in for the maker's ZTTransactions HR portal side: keep-alive, terminal registration, badge
// check and the calls that send stamps and download the T&A tables.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using ZTTransactions.Classes;
using ZTUtilities.Logging;
using ZTUtilities.WebServiceHandling;

namespace ZTTransactions.HRPortal
{
    /// <summary>
    /// The one place where the library talks to the HR portal. Every service answers a JSON text.
    /// </summary>
    internal static class PortalLink
    {
        public const string NOT_CONNECTED = "HR portal not connected";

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

        /// <summary>
        /// Runs a portal service and returns its JSON answer.
        /// </summary>
        public static ZTWBSResponse<string> Call(string service, params object[] parameters)
        {
            // TODO: send the request through ZTUtilities.WebServiceHandling.WBSClient (owned by the
            // utilities stand-in) once it is merged; until then every call answers "not connected".
            return new ZTWBSResponse<string>(StatusValues.ERROR, 0, NOT_CONNECTED);
        }

        /// <summary>
        /// Runs a portal service and turns its JSON answer into T.
        /// </summary>
        public static ZTWBSResponse<T> Call<T>(string service, params object[] parameters)
        {
            ZTWBSResponse<string> answer = Call(service, parameters);
            if (answer.Status != StatusValues.OK)
                return new ZTWBSResponse<T>(answer.Status, answer.ErrorCode, answer.Message);
            try
            {
                return new ZTWBSResponse<T>(StatusValues.OK, 0, string.Empty, JsonConvert.DeserializeObject<T>(answer.DataContent));
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntryUnexpectedException(ex, "bad answer from " + service);
                return new ZTWBSResponse<T>(StatusValues.INCONSISTENT_DATA_FROM_WBS, 0, ex.Message);
            }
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
            ZTWBSResponse<string> answer = PortalLink.Call(PortalLink.SERVICE_KEEPALIVE, ExtraMessage ?? string.Empty);
            bool online = answer.Status == StatusValues.OK;
            ZTotemConnectionStatus.Status = online ? ConnectionStatus.online : ConnectionStatus.offline;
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
            ZTWBSResponse<string> answer = PortalLink.Call(PortalLink.SERVICE_REGISTER, HRPortalKeepAlive.ExtraMessage ?? string.Empty);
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
