using System;
using Newtonsoft.Json;
using IxmeTia.WBSClientJson;
using static IxmeTia.WBSClientJson.WBSClientJsonConverters;

namespace IxmeTia.Interfaces.ERM.Classes
{
    /// <summary>
    /// What documents, communications and notifications have in common: the alert id, title and
    /// publication date sent by the alerts service, and the local file a download was saved to.
    /// </summary>
    public class GenericAlert : HRJsonObject
    {
        [JsonProperty(PropertyName = "codAlert")]
        public string AlertId { get; set; }

        [JsonProperty(PropertyName = "titolo")]
        public string Title { get; set; }

        [JsonProperty(PropertyName = "data"), JsonConverter(typeof(DateTimeConverter_AllowNotValid))]
        public DateTime AlertDate { get; set; }

        /// <summary>
        /// Path of the downloaded content; set by the download, never sent by the service.
        /// </summary>
        [JsonIgnore]
        public string LocalFilePath { get; set; }
    }

    /// <summary>
    /// Operation codes of the alerts service (the "type" parameter of RunAlertsWbs).
    /// </summary>
    public static class OperationCode
    {
        public const int GET_COMMUNICATIONS = 1;
        public const int GET_DELIVERED_DOCUMENTS = 2;
        public const int GET_DOCUMENT_CONTENT = 3;
        public const int MARK_AS_READ_ALERT = 4;
        public const int GET_NOTIFICATIONS = 5;
    }

    /// <summary>
    /// Error codes of the alerts service that the terminal handles itself.
    /// </summary>
    public enum StatusCodes
    {
        /// <summary>The PIN (notification code) was refused.</summary>
        NOTIFICATION_CODE_INVALID = 36,

        /// <summary>The PIN was accepted but the alert does not exist.</summary>
        NOTIFICATION_NOT_FOUND = 37
    }
}
