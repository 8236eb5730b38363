/*
 * Holds one dish read from the reservation web service and fetches a canteen's dish list.
 * GetReservationDishes calls the "hptm_fwsgmndishlist" service, which is parsed into
 * HM3ReservationDishListJson, and then repackages the result as a response carrying a plain list.
 */
using System;
using System.Collections.Generic;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Interfaces.HM3.Classes
{
    public class HM3ReservationDish
    {
        [Newtonsoft.Json.JsonProperty("mnuCode")]
        public string MenuCode { get; set; }
        
        [Newtonsoft.Json.JsonProperty("dishCode")]
        public string DishCode { get; set; }

        [Newtonsoft.Json.JsonProperty("dishDesc")]
        public string DishDesc { get; set; }

        public static ZTWBSResponse<List<HM3ReservationDish>> GetReservationDishes(string language,
                                                            HM3Canteen selectedCanteen,
                                                            DateTime date)
        {
            WBSClientJsonHM3Mobile<HM3ReservationDishListJson> wbsClientDishList = new WBSClientJsonHM3Mobile<HM3ReservationDishListJson>("hptm_fwsgmndishlist");
            // Only the canteen code goes in the parameter array, with the language passed
            // separately; a null selectedCanteen throws here.
            ZTWBSResponse<HM3ReservationDishListJson> response = wbsClientDishList.RunWbsHM3Totem(language, new object[] { selectedCanteen.Code });
            if (response.Status != StatusValues.OK)
                return new ZTWBSResponse<List<HM3ReservationDish>>(response.Status, response.ErrorCode, response.Message);
            // On success, the error code is 0 and the message empty; the list is null if the reply
            // had no "dishList".
            return new ZTWBSResponse<List<HM3ReservationDish>>(response.Status,
                                                         0,
                                                         string.Empty,
                                                         response.DataContent.DishList);
        }   
    }
}
