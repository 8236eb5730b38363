using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using IxmeTia.WBSClientJson;
using ZTTransactions.Classes;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Interfaces.ERM.Classes
{
    /// <summary>
    /// A notification (post-it) of the alerts service: a short HTML text with a level, "I" info,
    /// "W" warning, anything else error.
    /// </summary>
    public class Notification : GenericAlert
    {
        [JsonProperty(PropertyName = "testo")]
        public string Text { get; set; }

        [JsonProperty(PropertyName = "livello")]
        public string Level { get; set; }

        public ZTWBSResponse<object> MarkAsRead(Login loginData)
        {
            var wbsClient = new WBSClientJsonERMMobile<HRJsonObject>();
            var response = wbsClient.RunAlertsWbs(loginData, OperationCode.MARK_AS_READ_ALERT, string.Empty, AlertId);
            return new ZTWBSResponse<object>(response.Status, response.ErrorCode, response.Message);
        }

        /// <summary>
        /// Always asks the service for the current notifications; on failure the status, code and
        /// message come back with the previous list.
        /// </summary>
        public static ZTWBSResponse<NotificationJson> GetAllNotifications(NotificationJson previous, Login loginData)
        {
            var wbsClient = new WBSClientJsonERMMobile<NotificationJson>();
            var response = wbsClient.RunAlertsWbs(loginData, OperationCode.GET_NOTIFICATIONS, "9999", string.Empty);
            if (response.Status > StatusValues.OK)
            {
                return new ZTWBSResponse<NotificationJson>(response.Status, response.ErrorCode, response.Message, previous);
            }

            NotificationJson notifications = response.DataContent ?? new NotificationJson();
            if (notifications.Notes == null)
            {
                notifications.Notes = new List<Notification>();
            }
            return new ZTWBSResponse<NotificationJson>(StatusValues.OK, 0, string.Empty, notifications);
        }
    }

    public class NotificationJson : HRJsonObject
    {
        [JsonProperty(PropertyName = "notifiche")]
        public List<Notification> Notes { get; set; }
    }
}
