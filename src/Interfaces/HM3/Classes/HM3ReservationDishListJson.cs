/*
 * The reply envelope for the dish list service, whose "dishList" array becomes DishList.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using IxmeTia.WBSClientJson;

namespace IxmeTia.Interfaces.HM3.Classes
{
    public class HM3ReservationDishListJson : HRJsonObject
    {
        [JsonProperty("dishList")]
        public List<HM3ReservationDish> DishList{ get; set; }
    }
}
