/*
 * Reply envelope for the reservation service, holding the reservations read from the
 * "transactionsList" key.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using IxmeTia.WBSClientJson;

namespace IxmeTia.Interfaces.HM3.Classes
{
    public class HM3ReservationListJson : HRJsonObject
    {
        [JsonProperty("transactionsList")]
        public List<HM3Reservation> TransactionsList { get; set; }
    }
}
