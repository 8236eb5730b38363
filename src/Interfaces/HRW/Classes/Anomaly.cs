using CommonUtilities;
using CommonUtilities.ExtensionMethods;
using CommonUtilities.Localization;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using static IxmeTia.WBSClientJson.WBSClientJsonConverters;
using ZTTransactions.Classes;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Interfaces.HRW.Classes
{
    /// <summary>
    /// Class that contains the anomalies.
    /// </summary>
    public class Anomaly
    {
        /// <summary>
        /// Gets or sets the id of the anomaly.
        /// </summary>
        /// <value>The id of the anomaly.</value>
        [JsonProperty("idanomaly")]
        public string IdAnomaly { get; set; }

        /// <summary>
        /// Gets or sets the date of the anomaly.
        /// </summary>
        /// <value>The date of the anomaly.</value>
        [JsonProperty("date")]
        [JsonConverter(typeof(DateTimeConverter))]
        public DateTime Date { get; set; }

        /// <summary>
        /// Gets or sets the type of the anomaly.
        /// </summary>
        /// <value>The type of the anomaly.</value>
        [JsonProperty("type")]
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the initial hour of the anomaly.
        /// </summary>
        /// <value>The initial hour of the anomaly.</value>
        [JsonProperty("timestart")]
        [JsonConverter(typeof(TimeSpanConverter))]
        public TimeSpan TimeStart { get; set; }

        /// <summary>
        /// Gets or sets the final hour of the anomaly.
        /// </summary>
        /// <value>The final hour of the anomaly.</value>
        [JsonConverter(typeof(TimeSpanConverter))]
        [JsonProperty("timeend")]
        public TimeSpan TimeEnd { get; set; }

        /// <summary>
        /// Gets or sets the "prenot" flag of the anomaly.
        /// </summary>
        /// <value>The "prenot" flag of the anomaly.</value>
        [JsonProperty("prenot")]
        [JsonConverter(typeof(BooleanConverter))]
        public bool Prenot { get; set; }

        /// <summary>
        /// Gets or sets the "postnot" flag of the anomaly.
        /// </summary>
        /// <value>The "postnot" flag of the anomaly.</value>
        [JsonProperty("postnot")]
        [JsonConverter(typeof(BooleanConverter))]
        public bool Postnot { get; set; }

        /// <summary>
        /// Gets the anomaly description containing the hours.
        /// </summary>
        /// <value>The anomaly description.</value>
        public string ExtendedDescription
        {
            // The time range is appended only when the start or end has a non-zero hour or minute,
            // so an anomaly at 00:00 to 00:00 shows just its type; seconds are ignored, so
            // 00:00:30 still counts as no range.
            get { return (TimeStart.Hours != 0 || TimeStart.Minutes != 0 || TimeEnd.Hours != 0 || TimeEnd.Minutes != 0) ? Type + " " + Localize.GetStringLocalized("GLOBAL", "from", "from") + " " + CommonUtilities.ExtensionMethods.ExtensionMethods.ToString(TimeStart, Localize.GetFormatToString(DateTimeFormat.LONG_TIME_FORMAT_HH_MM)) + " " + Localize.GetStringLocalized("GLOBAL", "to", "to") + " " + CommonUtilities.ExtensionMethods.ExtensionMethods.ToString(TimeEnd, Localize.GetFormatToString(DateTimeFormat.LONG_TIME_FORMAT_HH_MM)) : Type; }
        }

        /// <summary>
        /// Returns the anomalies of the given month, reusing the ones already held in data when
        /// they were loaded for that same month, and otherwise fetching them from the web service.
        /// </summary>
        internal static ZTWBSResponse<HRWTransaction> GetAnomalies(HRWTransaction data, Login loginData, YearMonth yearMonth)
        {
            // A cached list is reused only when it belongs to the requested month and is not null,
            // so an empty list still counts as loaded and is not fetched again.
            if (data != null && data.YearMonth == yearMonth && data.Anomalies != null)
            {
                return new ZTWBSResponse<HRWTransaction>(StatusValues.SUCCESS, 0, string.Empty, data);
            }
            else
            {
                // The same year and month string is passed as both range bounds, so exactly one
                // month is requested.
                WBSClientJsonHRWMobile<AnomalyJson> webClient = new WBSClientJsonHRWMobile<AnomalyJson>("hfws_fgetanomalies");
                ZTWBSResponse<AnomalyJson> response = webClient.RunWbsHRWMobile(loginData, yearMonth.ToString(), yearMonth.ToString());

                // On a failed status the original data is returned unchanged, so a previously
                // loaded month stays intact.
                if (response.Status > StatusValues.SUCCESS)
                    return new ZTWBSResponse<HRWTransaction>(response.Status, response.ErrorCode, response.Message, data);
                if (data == null)
                    data = new HRWTransaction();
                // The month is stored together with the list so the next call for the same month
                // can skip the request.
                data.YearMonth = yearMonth;
                data.Anomalies = response.DataContent.Anomalies;
                return new ZTWBSResponse<HRWTransaction>(StatusValues.SUCCESS, 0, string.Empty, data);
            }
        }
    }

    /// <summary>
    /// Class that contains the anomalies returned by the server.
    /// </summary>
    public class AnomalyJson : WBSClientJson.HRJsonObject
    {
        /// <summary>
        /// Stays null until the server response fills it.
        /// </summary>
        private List<Anomaly> _anomalies;
        /// <summary>
        /// Gets or sets the anomalies.
        /// </summary>
        /// <value>The anomalies.</value>
        [JsonProperty("anomalies")]
        public List<Anomaly> Anomalies
        {
            get { return this._anomalies; }
            set { this._anomalies = value; }
        }
    }
}
