using CommonUtilities;
using CommonUtilities.Localization;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using IxmeTia.WBSClientJson;
using static IxmeTia.WBSClientJson.WBSClientJsonConverters;
using ZTTransactions.Classes;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Interfaces.HRW.Classes
{
    /// <summary>
    /// HRWTransaction - Timecard management
    /// </summary>
    public class TimeCard
    {
        /// <summary>
        /// Retrieves the time card for a month
        /// </summary>
        /// <param name="data"></param>
        /// <param name="loginData"></param>
        /// <param name="yearMonth"></param>
        /// <returns></returns>
        public static ZTWBSResponse<HRWTransaction> GetTimeCard(HRWTransaction data, Login loginData, YearMonth yearMonth)
        {
            // A cached transaction is reused only when it already holds rows for the same month; a
            // different month, or a transaction without rows, triggers a new download into the
            // same object.
            if (data != null && data.YearMonth == yearMonth && data.TimeCardRows != null)
            {
                // link old data
                return new ZTWBSResponse<HRWTransaction>(StatusValues.Good, 0, string.Empty, data);
            }

            // The service is asked for the whole calendar month, from its first to its last day,
            // with both dates formatted as yyyy-MM-dd.
            var wbsClient = new WBSClientJsonHRWMobile<TimeCardJson>("hfws_fgettimecard");
            var resp = wbsClient.RunWbsHRWMobile(loginData, yearMonth.FirstDay.ToString("yyyy-MM-dd"), yearMonth.LastDay.ToString("yyyy-MM-dd"));

            // Any status worse than Good ends the call here. The caller gets the previous data
            // back untouched, so a failed refresh never clears what was already loaded.
            if (resp.Status > StatusValues.Good)
            {
                return new ZTWBSResponse<HRWTransaction>(resp.Status, resp.ErrorCode, resp.Message, data);
            }

            if (data == null)
            {
                data = new HRWTransaction();
            }
            // Both lists are replaced rather than appended to, so a reload for a new month never
            // mixes in rows or anomalies from the month before.
            data.YearMonth = yearMonth;
            data.Anomalies = new List<Anomaly>();
            data.TimeCardRows = new List<TimeCardRow>();

            foreach (var day in resp.DataContent.Days)
            {
                // The date has to be copied onto each anomaly before the anomalies are added to
                // the flat month list, because once there they carry no link back to their day.
                if (day.Anomalies == null)
                    day.Anomalies = new List<Anomaly>();
                day.SetDateOnAnomalies();
                data.Anomalies.AddRange(day.Anomalies);
                data.TimeCardRows.AddRange(TimeCardRow.GetRowsFromDay(day));
            }

            return new ZTWBSResponse<HRWTransaction>(StatusValues.Good, 0, string.Empty, data);
        }
    }

    /// <summary>
    /// TimeCardRow
    /// </summary>
    public class TimeCardRow
    {
        /// <summary>
        /// This is the number of punches shown on one display row. A day with more punches spills
        /// onto extra rows.
        /// </summary>
        const int MAX_STAMPS = 4;

        /// <summary>
        /// Gets or sets the <see cref="TimeCardRow"/>
        /// </summary>
        public DateTime Day { get; private set; }

        /// <summary>
        /// Gets or sets the <see cref="TimeCardRow"/>
        /// </summary>
        public bool ShowDay { get; private set; }

        /// <summary>
        /// Gets or sets the <see cref="TimeCardRow"/>
        /// </summary>
        public DisplayAnomalyType AnomalyType { get; private set; }

        /// <summary>
        /// Gets or sets the <see cref="TimeCardRow"/>
        /// </summary>
        public List<Stamp> Stamps { get; private set; }

        /// <summary>
        /// Gets or sets the <see cref="TimeCardRow"/>
        /// </summary>
        public string FormattedValue { get; private set; }

        /// <summary>
        /// Gets or sets the <see cref="TimeCardRow"/>
        /// </summary>
        public string Description { get; private set; }

        /// <summary>
        /// Gets or sets the <see cref="TimeCardRow"/>
        /// </summary>
        public bool IsAnomaly { get; private set; }

        /// <summary>
        /// Gets or sets the <see cref="TimeCardRow"/>
        /// </summary>
        public HRWRequestStatus RequestType { get; private set; }

        /// <summary>
        /// Gets or sets the <see cref="TimeCardRow"/>
        /// </summary>
        public int RequestNumber { get; private set; }

        /// <summary>
        /// GetRowsFromDay
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        public static List<TimeCardRow> GetRowsFromDay(TimeCardDay day)
        {
            var rows = new List<TimeCardRow>();

            // This is a ceiling division. For example, 0 stamps give 0 rows, 4 give 1, and 5 give
            // 2.
            int stampRows = (day.Stamps.Count + MAX_STAMPS - 1) / MAX_STAMPS;
            // Each anomaly and each justification takes one row. Anomalies come first, which is
            // why IsAnomaly can be set by index further down.
            int anomalyRows = day.Anomalies.Count + day.Justifications.Count;
            // Each request status that has at least one request takes exactly one row, whatever
            // its count, so this gives 0 to 4 rows.
            int requestRows = Math.Min(day.Requests.Approved, 1) + Math.Min(day.Requests.Pending, 1) + Math.Min(day.Requests.Denied, 1) + Math.Min(day.Requests.Deleted, 1);
            // The day gets as many rows as its tallest column. Stamps, anomaly or justification
            // text, and request summaries are laid out side by side, each starting from the first
            // row.
            int rowMax = new int[] { requestRows, anomalyRows, stampRows }.Max();
            // A day with nothing at all still gets one row, so it appears in the time card.
            if (rowMax == 0)
                rowMax++;
            // Anomalies have no formatted value, so they get empty strings. This keeps the list
            // aligned index for index with the descriptions list.
            var formattedValues = day.Anomalies.Select(an => string.Empty).Concat(day.Justifications.Select(ju => ju.FormattedValue)).ToList();
            var descriptions = day.Anomalies.Select(an => an.ExtendedDescription).Concat(day.Justifications.Select(ju => ju.Description)).ToList();

            var requestStatus = new List<HRWRequestStatus>();
            var requestNumbers = new List<int>();
            // The order here is Approved, Pending, Denied, Deleted. It must stay in step with the
            // requestRows count so that each status lands on its own row.
            if (day.Requests.Approved > 0)
            {
                requestStatus.Add(HRWRequestStatus.app);
                requestNumbers.Add(day.Requests.Approved);
            }
            if (day.Requests.Pending > 0)
            {
                requestStatus.Add(HRWRequestStatus.att);
                requestNumbers.Add(day.Requests.Pending);
            }
            if (day.Requests.Denied > 0)
            {
                requestStatus.Add(HRWRequestStatus.res);
                requestNumbers.Add(day.Requests.Denied);
            }
            if (day.Requests.Deleted > 0)
            {
                requestStatus.Add(HRWRequestStatus.can);
                requestNumbers.Add(day.Requests.Deleted);
            }

            for (int i = 0; i < rowMax; i++)
            {
                var row = new TimeCardRow();
                row.FormattedValue = string.Empty;
                row.Description = string.Empty;
                row.Day = day.Date;
                row.ShowDay = i == 0;
                // Only the first row of a day carries the day's anomaly marker. Status takes
                // precedence over StatusNV when both are marked. If neither is marked, the
                // property keeps its default value.
                if (i != 0)
                {
                    row.AnomalyType = DisplayAnomalyType.None;
                }
                else if (day.Status == "*")
                {
                    row.AnomalyType = DisplayAnomalyType.Anomaly;
                }
                else if (day.StatusNV == "*")
                {
                    row.AnomalyType = DisplayAnomalyType.NVAnomaly;
                }

                // This condition decides whether the row receives a slice of stamps. Rows beyond
                // it leave Stamps null rather than empty.
                if (i * MAX_STAMPS < day.Stamps.Count + (day.Stamps.Count % MAX_STAMPS))
                {
                    row.Stamps = day.Stamps.Skip(i * MAX_STAMPS).Take(MAX_STAMPS).ToList();
                }
                if (i < formattedValues.Count)
                {
                    row.FormattedValue = formattedValues[i];
                }
                if (i < descriptions.Count)
                {
                    row.Description = descriptions[i];
                }
                if (i < requestStatus.Count)
                {
                    row.RequestType = requestStatus[i];
                }
                if (i < requestNumbers.Count)
                {
                    row.RequestNumber = requestNumbers[i];
                }
                // True only on rows whose index falls inside the anomaly part of the combined
                // list. Rows showing justifications are not flagged.
                row.IsAnomaly = i < day.Anomalies.Count;
                rows.Add(row);
            }
            return rows;
        }
    }

    /// <summary>
    /// TimeCardJson - Raw object, as returned by the web service
    /// </summary>
    public class TimeCardJson : HRJsonObject
    {
        /// <summary>
        /// Gets or sets the <see cref="TimeCard"/>
        /// </summary>
        [JsonProperty("days")]
        public List<TimeCardDay> Days { get; set; }
    }

    /// <summary>
    /// TimeCardDay
    /// </summary>
    public class TimeCardDay
    {
        /// <summary>
        /// TimeCardDate
        /// </summary>
        [JsonProperty("date")]
        [JsonConverter(typeof(DateTimeConverter))]
        public DateTime Date { get; set; }

        /// <summary>
        /// Status
        /// </summary>
        [JsonProperty("status")]
        public string Status { get; set; }

        /// <summary>
        /// StatusNV
        /// </summary>
        [JsonProperty("status_nv")]
        public string StatusNV { get; set; }
        
        /// <summary>
        /// Requests
        /// </summary>
        [JsonProperty("requests")]
        public RequestsNumber Requests { get; set; }

        /// <summary>
        /// WorkedHours
        /// </summary>
        [JsonProperty("worked_hours")]
        public WorkedHours WorkedHours { get; set; }

        /// <summary>
        /// ShiftCode
        /// </summary>
        [JsonProperty("shift")]
        public string ShiftCode { get; set; }

        /// <summary>
        /// Stamps
        /// </summary>
        [JsonProperty("stamps")]
        public List<Stamp> Stamps { get; set; }

        /// <summary>
        /// Justifications
        /// </summary>
        [JsonProperty("justifications")]
        public List<TimeCardJustification> Justifications { get; set; }

        /// <summary>
        /// Anomalies
        /// </summary>
        [JsonProperty("anomalies")]
        public List<Anomaly> Anomalies { get; set; }

        /// <summary>
        /// Does nothing when there are no anomalies. The caller still adds the Anomalies list to
        /// the month list as it is.
        /// </summary>
        public void SetDateOnAnomalies()
        {
            if(Anomalies != null)
                Anomalies.ForEach(an => an.Date = Date);
        }
    }

    /// <summary>
    /// RequestsNumber
    /// </summary>
    public class RequestsNumber
    {
        /// <summary>
        /// Pending
        /// </summary>
        [JsonProperty("att")]
        public int Pending { get; set; }

        /// <summary>
        /// Approved
        /// </summary>
        [JsonProperty("app")]
        public int Approved { get; set; }

        /// <summary>
        /// Denied
        /// </summary>
        [JsonProperty("res")]
        public int Denied { get; set; }

        /// <summary>
        /// Deleted
        /// </summary>
        [JsonProperty("can")]
        public int Deleted { get; set; }
    }

    /// <summary>
    /// WorkedHours
    /// </summary>
    public class WorkedHours
    {
        /// <summary>
        /// Ordinary
        /// </summary>
        [JsonProperty("ordinary")]
        public string Ordinary { get; set; }
        
        /// <summary>
        /// Overtime
        /// </summary>
        [JsonProperty("overtime")]
        public string Overtime { get; set; }

        /// <summary>
        /// Flex
        /// </summary>
        [JsonProperty("flex")]
        public string Flex { get; set; }

        /// <summary>
        /// FlexProg
        /// </summary>
        [JsonProperty("flex_prog")]
        public string FlexProg { get; set; }
    }

    /// <summary>
    /// Stamp
    /// </summary>
    public class Stamp
    {
        /// <summary>
        /// Stamp timestamp
        /// </summary>
        [JsonProperty("time")]
        [JsonConverter(typeof(TimeSpanConverter))]
        public TimeSpan Time { get; set; }

        /// <summary>
        /// Stamp clock direction
        /// </summary>
        [JsonProperty("direction")]
        public string Direction { get; set; }
    }

    /// <summary>
    /// TimeCardJustification
    /// </summary>
    public class TimeCardJustification
    {
        /// <summary>
        /// Code
        /// </summary>
        [JsonProperty("code")]
        public string Code { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        [JsonProperty("desc")]
        public string Description { get; set; }

        /// <summary>
        /// Formatted value
        /// </summary>
        [JsonProperty("formatted_value")]
        public string FormattedValue { get; set; }

        /// <summary>
        /// Value
        /// </summary>
        [JsonProperty("value")]
        public string Value { get; set; }

        /// <summary>
        /// Unit of measure
        /// </summary>
        [JsonProperty("unit")]
        public string Unit { get; set; }
    }
}
