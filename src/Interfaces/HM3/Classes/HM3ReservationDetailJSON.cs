/*
 * Models a JSON reply that lists reservation transactions, each with a code and a list of dishes
 * with code and quantity. Newtonsoft.Json attributes map the camelCase JSON keys to the
 * properties, and GetCodes flattens the transactions into their codes.
 */
using System.Collections.Generic;
using IxmeTia.WBSClientJson;
using CommonUtilities.BSP;
using Newtonsoft.Json;

namespace IxmeTia.Interfaces.HM3.Classes
{
    //*******************************************************************************************    
    public class HM3ReservationDetailJSON : HRJsonObject
    {
        [JsonProperty("transactionsList")]
        public List<HM3ReservationDetailTransactionJSON> TransactionList { get; set; }

        // ========================= PUBLIC METHOD =========================
        public List<string> GetCodes()
        {
            List<string> codes = new List<string>();

            // The codes keep list order and duplicates; a null TransactionList, as when the key is
            // absent from the JSON, makes the loop throw.
            foreach (HM3ReservationDetailTransactionJSON trans in TransactionList)
                codes.Add(trans.TransactionCode);

            return codes;
        }   // GetCodes

    }   // HM3ReservationDetailJSON

    //*******************************************************************************************
    public class HM3ReservationDetailTransactionJSON
    {
        [JsonProperty("transactionCode")]
        public string TransactionCode { get; set; }

        [JsonProperty("dishList")]
        public List<HM3ReservationDetailDishJSON> Dishes { get; set; }
    }   // HM3ReservationDetailTransactionJSON

    //*******************************************************************************************
    public class HM3ReservationDetailDishJSON
    {
        /// <summary>
        /// The same dish type also carries dish lines read from the local reservation tables, not
        /// only from JSON.
        /// </summary>
        [JsonProperty("dishCode")]
        public string DishCode { get; set; }

        [JsonProperty("dishQty")]
        public int Qty { get; set; }
    }   // HM3ReservationDetailDishJSON

}
