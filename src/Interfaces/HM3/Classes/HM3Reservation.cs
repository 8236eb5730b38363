/*
 * Represents one meal reservation read from a web service reply and loads the reservations for a
 * canteen. GetReservations sends the language and canteen code. A failure comes back as a new
 * list-typed response with the same status, code and message; on success it returns the reply's
 * transaction list with error code 0.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using IxmeTia.WBSClientJson;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Interfaces.HM3.Classes
{
    public class HM3Reservation
    {
        [JsonProperty("transactionCode")]
        public string TransactionCode { get; set; }

        [JsonProperty("IDSUBCOMP")]
        public string IdCompany { get; set; }

        [JsonProperty("IDSUBJECT")]
        public string IdSubject { get; set; }

        [JsonProperty("mnuCode")]
        public string MenuCode { get; set; }

        /// <summary>
        /// Text without a colon, or with more than three colon-separated parts, reads as zero.
        /// </summary>
        [JsonProperty("mnuHour")]
        [JsonConverter(typeof(WBSClientJsonConverters.TimeSpanConverter))]
        public TimeSpan Time { get; set; }

        public static ZTWBSResponse<List<HM3Reservation>> GetReservations(string language, HM3Canteen canteen, DateTime date)
        {
            WBSClientJsonHM3Mobile<HM3ReservationListJson> client = new WBSClientJsonHM3Mobile<HM3ReservationListJson>("hptm_fwsgetreserve_m");

            ZTWBSResponse<HM3ReservationListJson> tempResponse = client.RunWbsHM3Totem(language, canteen.Code);

            if (tempResponse.Status != StatusValues.Success)
            {
                return new ZTWBSResponse<List<HM3Reservation>>(tempResponse.Status, tempResponse.ErrorCode, tempResponse.Message);
            }

            return new ZTWBSResponse<List<HM3Reservation>>(tempResponse.Status, 0, string.Empty, tempResponse.DataContent.TransactionsList);
        }
    }
}
