/*
 * Web service calls and JSON shapes for HM3 canteen menus. GetReservationCounters asks
 * "hptm_fwsgetreservecounters" for one canteen and day. It receives reservation counts grouped by
 * time slot and then by dish, and GetTimes turns the slot offsets into full DateTimes.
 * HM3Dish.GetDishList asks "hptm_fwsgetdishlist" for a dish list. The HM3Dish display helpers
 * format quantities and prices as strings, using VisibleQuantity for the shown quantity and the
 * line total.
 */
using System;
using System.Collections.Generic;
using IxmeTia.WBSClientJson;
using Newtonsoft.Json;
using static IxmeTia.WBSClientJson.WBSClientJsonConverters;
using IxmeTia.Interfaces.HM3.Classes;
using ZTTransactions.Classes;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Interfaces.HM3.Classes
{
    public class ReservationCounters
    {
      /// <summary>
      /// Sends the canteen code and the date as yyyyMMdd. The response is returned exactly as
      /// received, error statuses included, so the caller must check Status itself. selectedCanteen
      /// is dereferenced, so it must not be null.
      /// </summary>
      public static ZTWBSResponse<ReservationCountersJSON> GetReservationCounters(string language, HM3Canteen selectedCanteen, DateTime date )
        {
         WBSClientJsonHM3Mobile<ReservationCountersJSON> wbs = new WBSClientJsonHM3Mobile<ReservationCountersJSON>("hptm_fwsgetreservecounters");
         ZTWBSResponse<ReservationCountersJSON> wbsret = wbs.RunWbsHM3Totem(language, new object[] {  
              selectedCanteen.Code,
              date.ToString("yyyyMMdd")
            });

         return wbsret;
        }
    }

   public class ReservationCountersJSON : HRJsonObject
   {
      [JsonProperty("reservationList")]
      public List<ReservationCountersHourJSON> Hours { get; set; }

      /// <summary>
      /// Adds each slot offset to the full date value, time part included. Midnight plus 12:30
      /// gives 12:30 that day, while 08:00 plus 12:30 gives 20:30. The result has one entry per
      /// slot, in Hours order.
      /// </summary>
      public List<DateTime> GetTimes(DateTime date)
      {
         List<DateTime> ret = new List<DateTime>();
         foreach (ReservationCountersHourJSON h in this.Hours)
            ret.Add(date.Add(h.Hour));

         return ret;
      }
   }

   public class ReservationCountersHourJSON 
   {
      /// <summary>
      /// mnuHour arrives as text and is read into an offset from midnight by TimeSpanConverter.
      /// </summary>
      [JsonProperty("mnuHour"), JsonConverter(typeof(TimeSpanConverter))]
      public TimeSpan Hour { get; set; }
      [JsonProperty("dishList")]
      public List<ReservationCountersDishJSON> Dishes { get; set; }
   }
   
   public class ReservationCountersDishJSON
   {
      [JsonProperty("dishType")]
      public string TypeCode { get; set; }
      [JsonProperty("typeDesc")]
      public string TypeDesc { get; set; }
      [JsonProperty("menuCode")]
      public string MenuCode { get; set; }
      [JsonProperty("dishCode")]
      public string DishCode { get; set; }
      [JsonProperty("dishDesc")]
      public string DishDesc { get; set; }
      [JsonProperty("dishQty")]
      public int Qty { get; set; }
   }

   public class HM3Dish
   {
      [JsonProperty("typeCode")]
      public string TypeCode { get; set; }
      [JsonProperty("typeDesc")]
      public string TypeDescription { get; set; }

      [JsonProperty("dishCode")]
      public string DishCode { get; set; }
      [JsonProperty("dishDesc")]
      public string DishDescription { get; set; }
      [JsonProperty("dishPrice")]
      public decimal Price { get; set; }
      [JsonProperty("dishQty")]
      public int TotalQuantity { get; set; }

      /// <summary>
      /// These two have no JsonProperty, unlike the fields above; the display quantity and the
      /// total use only VisibleQuantity.
      /// </summary>
      public int VisibleQuantity { get; set; }
      public int HiddenQuantity { get; set; }

      /// <summary>
      /// Zero or a negative value gives an empty string rather than "0"; otherwise plain digits
      /// with no group separator, e.g. 3 gives "3".
      /// </summary>
      public static string DisplayQuantity(int value)
      {
         if (value <= 0)
            return string.Empty;

         return value.ToString("#0");
      }

      public string DisplayQuantity()
      {
         return HM3Dish.DisplayQuantity(this.VisibleQuantity);
      }

      /// <summary>
      /// Always two decimals and at least one integer digit, e.g. 2.5 gives "2.50" and 0.5 gives
      /// "0.50"; the current culture picks the decimal separator.
      /// </summary>
      public static string DisplayPrice(decimal value)
      {
         return value.ToString("#0.00");
      }

      public string DisplayPrice()
      {
         return HM3Dish.DisplayPrice(this.Price);
      }

      public static string DisplayTotalPrice(decimal value)
      {
         return value.ToString("##0.00");
      }

      /// <summary>
      /// Uses the visible quantity times the unit price.
      /// </summary>
      public string DisplayTotalPrice()
      {
         // Example: Price 2.50 with VisibleQuantity 3 gives 7.50, shown as "7.50"; HiddenQuantity
         // is not counted.
         return HM3Dish.DisplayTotalPrice(this.Price * this.VisibleQuantity);

      }

      /// <summary>
      /// canteen and subject are dereferenced, so both must be non-null. A null menu or rule sends
      /// an empty code, and a null menu also sends an empty date. Positional order: canteen, menu,
      /// rule, "S", subcomp, subject, date (yyyy-MM-dd, unlike the yyyyMMdd used for counters).
      /// </summary>
      public static ZTWBSResponse<List<HM3Dish>> GetDishList(string language, HM3Canteen canteen, HM3Menu menu, HM3Rule rule, Subject subject)
      {
         WBSClientJsonHM3Mobile<HM3DishListJson> wbs = new WBSClientJsonHM3Mobile<HM3DishListJson>("hptm_fwsgetdishlist");
         ZTWBSResponse<HM3DishListJson> wbsret = wbs.RunWbsHM3Totem(language, new object[] {  
            canteen.Code,
            menu != null ? menu.Code : "",
            rule != null ? rule.Code : "",
            "S",
            subject.IdSubcomp,
            subject.IdSubject,
            menu != null ? menu.Date.ToString("yyyy-MM-dd") : "", //passare sempre una data valida, se no non viene presa dalla C#
         });

         // A positive status returns only the error details; otherwise DishList is passed on as
         // received.
         if (wbsret.Status > 0)
            return new ZTWBSResponse<List<HM3Dish>>(wbsret.Status, wbsret.ErrorCode, wbsret.Message);
        
         return new ZTWBSResponse<List<HM3Dish>>(StatusValues.OK, 0, string.Empty, wbsret.DataContent.DishList);
      }
   }

   /// <summary>
   /// Response envelope whose dishList array becomes the list returned by GetDishList.
   /// </summary>
   public class HM3DishListJson : HRJsonObject
   {
      [JsonProperty("dishList")]
      public List<HM3Dish> DishList { get; set; }
   }
}
