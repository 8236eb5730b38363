/*
 * Describes one bookable menu read from a web service reply and fetches the menus for a canteen,
 * subject and date. GetMenuList calls the service through an HM3 mobile client. On failure it
 * copies status, error code and message into a new response; on success it returns the reply's
 * menu list with error code 0 and an empty message. The date, time and flag fields go through the
 * strict converters, so a malformed value there raises an exception while the reply is read.
 */
using System;
using System.Collections.Generic;
using CommonUtilities;
using Newtonsoft.Json;
using ZTTransactions.Classes;
using ZTUtilities.WebServiceHandling;
using IxmeTia.WBSClientJson;

namespace IxmeTia.Interfaces.HM3.Classes
{
    public class HM3Menu
    {
        [JsonProperty("mnuCode")]
        public string Code { get; set; }

        [JsonProperty("mnuDesc")]
        public string Desc { get; set; }

        [JsonProperty("reservationDate")]
        [JsonConverter(typeof(WBSClientJsonConverters.DateTimeConverter))]
        public DateTime Date { get; set; }

        [JsonConverter(typeof(WBSClientJsonConverters.TimeSpanConverter))]
        [JsonProperty("reservationTime")]
        public TimeSpan Time { get; set; }

        [JsonConverter(typeof(WBSClientJsonConverters.BooleanConverter))]
        [JsonProperty("hasRule")]
        public bool HasRules { get; set; }

        [JsonProperty("transactionCode")]
        public string PreviousReservationCode { get; set; }

        [JsonProperty("ruleCode")]
        public string PreviousSelectedRule { get; set; }

        public bool HasReservation
        {
            get
            {
                // Throws if transactionCode was missing or null; a blank or spaces-only code means
                // there is no earlier reservation.
                return PreviousReservationCode.Trim() != string.Empty;
            }
        }

        public static ZTWBSResponse<List<HM3Menu>> GetMenuList(string language, HM3Canteen selectedCanteen,
                                                                  Subject subject, DateTime date)
        {
            WBSClientJsonHM3Mobile<HM3MenuListJson> client = new WBSClientJsonHM3Mobile<HM3MenuListJson>("hptm_fwsgetmenulist");
            // The fixed "S" goes between the canteen code and the subject ids; a MinValue date is
            // sent as an empty string, any other date as yyyy-MM-dd.
            ZTWBSResponse<HM3MenuListJson> tempResponse = client.RunWbsHM3Totem(language,
                                                                                   selectedCanteen.Code, "S",
                                                                                   subject.IdSubcomp, subject.IdSubject,
                                                                                   date != DateTime.MinValue ? date.ToString("yyyy-MM-dd") : "");

            if (tempResponse.Status != StatusValues.Success)
            {
                return new ZTWBSResponse<List<HM3Menu>>(tempResponse.Status, tempResponse.ErrorCode, tempResponse.Message);
            }

            return new ZTWBSResponse<List<HM3Menu>>(tempResponse.Status, 0, string.Empty, tempResponse.DataContent.MenuList);
        }
    }
}
