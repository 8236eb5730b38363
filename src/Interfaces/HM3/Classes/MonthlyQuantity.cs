/*
 * Asks the "hptm_fwsgettotalvox" web service for monthly quantity totals and declares the JSON
 * shape of its answer. GetMonthlyQuantity sends the language, the canteen code, a fixed "S", the
 * subject's two ids and an optional date. It returns the ZTWBSResponse as it came back, for the
 * caller to inspect. The payload is a list of employees, each carrying company and employee ids
 * and a list of coded quantities.
 */
namespace IxmeTia.Interfaces.HM3.Classes
{
    using System.Collections.Generic;
    using System;
    using Newtonsoft.Json;
    using ZTUtilities.WebServiceHandling;
    using IxmeTia.WBSClientJson;
    using ZTTransactions.Classes;

    public class MonthlyQuantity
    {
        /// <summary>
        /// Warning codes of the monthly totals service that mean the service has no monthly
        /// closing to report; they are not shown to the user.
        /// </summary>
        public enum WebServiceMessageErrorCode
        {
            NO_CLOSING_MONTH_SERVICE = 1,
            NO_CLOSING_MONTH_SERVICE_ON_SERVER = 2
        }

        /// <summary>
        /// selectedCanteen and subject are dereferenced without checks, so passing null for either
        /// throws before any request is made.
        /// </summary>
        public static ZTWBSResponse<MonthlyQuantityJSON> GetMonthlyQuantity(string language, HM3Canteen selectedCanteen, Subject subject, DateTime date)
        {
            WBSClientJsonHM3Mobile<MonthlyQuantityJSON> wbs = new WBSClientJsonHM3Mobile<MonthlyQuantityJSON>("hptm_fwsgettotalvox");
            // DateTime.MinValue means no date and is sent as an empty string; any other date is
            // sent as year-month-day with its time dropped.
            ZTWBSResponse<MonthlyQuantityJSON> response = wbs.RunWbsHM3Totem(language, 
                                                                             selectedCanteen.Code,
                                                                             "S",
                                                                             subject.IdSubcomp,
                                                                             subject.IdSubject,
                                                                             (date != DateTime.MinValue) ? date.ToString("yyyy-MM-dd") : ""
                                                                            );
            return response;
        }
    }

    /// <summary>
    /// The employee list is read from the "employeeList" key; the members inherited from
    /// HRJsonObject come along with it.
    /// </summary>
    public class MonthlyQuantityJSON : HRJsonObject
    {
        [JsonProperty("employeeList")]
        public List<MonthlyQuantityEmployeeJSON> Employees { get; set; }
    }

    public class MonthlyQuantityEmployeeJSON
    {
        /// <summary>
        /// Both ids stay as strings exactly as the service sends them.
        /// </summary>
        [JsonProperty("IDCOMPANY")]
        public string IdCompany { get; set; }

        [JsonProperty("IDEMPLOY")]
        public string IdEmploy { get; set; }

        [JsonProperty("voxList")]
        public List<MonthlyQuantityValueJSON> Values { get; set; }

    }

    public class MonthlyQuantityValueJSON
    {
        /// <summary>
        /// Each entry pairs a code and its description with a quantity read as a decimal.
        /// </summary>
        [JsonProperty("voxCode")]
        public string ValueCode { get; set; }

        [JsonProperty("voxDesc")]
        public string ValueDesc { get; set; }

        [JsonProperty("qty")]
        public decimal ValueQty { get; set; }
    }
}
