/*
 * Car record returned by a totem check web service, read from JSON whose snake_case keys are
 * mapped onto the properties. The end date and end time are parsed by custom converters. CheckCar
 * is the entry point: it calls the service with the subject's two identifiers and a tag, and
 * returns the service response wrapping this type. print builds a short multi-line text of the car
 * key and its booking fields.
 */
using System;
using System.Text;
using IxmeTia.WBSClientJson;
using ZTTransactions.Classes;
using ZTUtilities.WebServiceHandling;
using Newtonsoft.Json;
using static IxmeTia.WBSClientJson.WBSClientJsonConverters;


namespace IxmeTia.Interfaces.HCF.Classes
{
   public class HCFCheckCar : HRJsonObject
   {
      #region ========== HCF FIELDS ========================================

      [JsonProperty("car_version_desc")]
      public string CarVersionDesc { get; set; }

      [JsonProperty("license_plate")]
      public string LicensePlate { get; set; }

      [JsonProperty("car_id")]
      public string CarId { get; set; }

      [JsonProperty("booking_status")]
      public int BookingStatus { get; set; }

      [JsonProperty("car_maker_Desc")]
      public string CarMakerDesc { get; set; }

      [JsonProperty("event_end_date")]
      [JsonConverter(typeof(DateTimeConverter))]
      public DateTime EventEndDate { get; set; }

      [JsonProperty("car_name")]
      public string CarName { get; set; }

      [JsonProperty("car_company_id")]
      public string CarCompanyId { get; set; }

      [JsonProperty("event_end_time")]
      [JsonConverter(typeof(TimeSpanConverter))]
      public TimeSpan EventEndTime { get; set; }

      [JsonProperty("status_desc")]
      public string StatusDesc { get; set; }

      [JsonProperty("color_desc")]
      public string ColorDesc { get; set; }

      [JsonProperty("car_model_desc")]
      public string CarModelDesc { get; set; }

      [JsonProperty("fuel_type_desc")]
      public string FuelTypeDesc { get; set; }

      [JsonProperty("chassis_number")]
      public string ChassisNumber { get; set; }
      #endregion
      #region ========== STATIC METODS =====================================

      /// <summary>
      /// Devuelve un HCFCheckCar
      /// </summary>
      public static ZTWBSResponse<HCFCheckCar> CheckCar(Subject subject, string tag)
      {
         // A new client is built on each call from the service name. The subject's subcompany id,
         // subject id and tag are passed in that order.
         WBSClientJsonHCFTotem<HCFCheckCar> CheckCar = new WBSClientJsonHCFTotem<HCFCheckCar>("hows_fztcheckcar");
         return CheckCar.RunWbsHCFTotem(subject.IdSubcomp, subject.IdSubject, tag);
      }

      #endregion

      #region ========== TOSTRING =======================================
      public string print()
      {
         // Each part begins with a newline, so the text also starts with one. The date is written
         // as yyyy-MM-dd and the time in TimeSpan's default form, such as 09:30:00.
         return new StringBuilder()
            .Append("\nCAR = " + CarCompanyId + "/" + CarId)
            .Append("\nBookingStatus = " + BookingStatus)
            .Append("\nEventEndDate = " + EventEndDate.ToString("yyyy-MM-dd"))
            .Append("\nEventEndTime = " + EventEndTime)
            .ToString();
      }
      #endregion
   }



}
