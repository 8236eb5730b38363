/*
 * Wraps the HM3 canteen reservation services: delete a reservation, make a reservation, and check
 * a consumption. Each static method builds a mobile JSON client for one named service function,
 * passes its arguments positionally and turns the reply into a ZTWBSResponse. Only Reserve returns
 * the parsed reply body, whose warnings and message come back from the service. A static
 * serializer configuration, built once, shapes the dish list that Reserve sends.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using IxmeTia.WBSClientJson;
using IxmeTia.Interfaces.HM3.Classes;
using ZTTransactions.Classes;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Interfaces.HM3.Classes
{
  public class HM3ReservationResponse : HRJsonObject
  {
    #region Fields

    private static JsonSerializerSettings serializerSettings;

    #endregion

    #region Properties

    [JsonProperty("warningsList")]
    public List<string> Warnings { get; set; }

    [JsonProperty("message")]
    public string PositiveMessage { get; set; }

    #endregion

    #region Constructors

    /// <summary>
    /// Runs once before first use of the type; the settings it builds are used only to serialize
    /// the dish list in Reserve.
    /// </summary>
    static HM3ReservationResponse()
    {
      var blackList = new List<string>()
      {
        "dishList",
        "dishCode",
        "dishQty"
      };
      // The three dish-related JSON names are handed to DynamicContractResolver, whose handling of
      // them decides what the serialized dish list contains.
      var contractResolver = new DynamicContractResolver(blackList);
      serializerSettings = new JsonSerializerSettings();
      serializerSettings.ContractResolver = contractResolver;
    }

    #endregion

    #region Methods

    public static ZTWBSResponse<object> DeleteReservation(string language, string reservationCode)
    {
      var wbsClient = new WBSClientJsonHM3Mobile<HRJsonObject>("hptm_fwsdelreserve");
      var response = wbsClient.RunWbsHM3Totem(language, reservationCode);
      // Only status, code and message are returned; the reply has no data payload here.
      return new ZTWBSResponse<object>(response.Status, response.ErrorCode, response.Message);
    }

    public static ZTWBSResponse<HM3ReservationResponse> Reserve(string language, HM3Canteen canteen, HM3Menu menu, HM3Rule rule, bool ignoreWarnings, Subject subject, HM3DishListJson dishList)
    {
      var wbsClient = new WBSClientJsonHM3Mobile<HM3ReservationResponse>("hptm_fwsreserve");
      // The dish list is sent as a compact JSON string argument, not as nested objects.
      var dishes = JsonConvert.SerializeObject(dishList, Formatting.None, serializerSettings);
      // Arguments are positional, so their order must match the service. With no menu, the menu
      // code is empty and the date is today, e.g. "2024-03-05" from the yyyy-MM-dd format.
      var response = wbsClient.RunWbsHM3Totem(language,
                                              canteen.Code,
                                              menu == null ? "" : menu.Code,
                                              rule == null ? "" : rule.Code,
                                              ignoreWarnings,
                                              "S",
                                              subject.IdSubcomp,
                                              subject.IdSubject,
                                              (menu == null ? System.DateTime.Today : menu.Date).ToString("yyyy-MM-dd"),
                                              dishes
                                              );

      // Relies on StatusValues ranking: anything worse than INSUFFICIENT_DATA is a hard failure
      // returned without data.
      if (response.Status > StatusValues.INSUFFICIENT_DATA)
      {
        return new ZTWBSResponse<HM3ReservationResponse>(response.Status, response.ErrorCode, response.Message);
      }

      // Statuses between ELABORATION_OK and INSUFFICIENT_DATA collapse to INSUFFICIENT_DATA but
      // keep the body, so callers can read Warnings and may retry with ignoreWarnings set.
      if (response.Status > StatusValues.ELABORATION_OK)
      {
        return new ZTWBSResponse<HM3ReservationResponse>(StatusValues.INSUFFICIENT_DATA, 0, string.Empty, response.DataContent);
      }
      else
      {
        return new ZTWBSResponse<HM3ReservationResponse>(StatusValues.ELABORATION_OK, 0, string.Empty, response.DataContent);
      }
    }

    public static ZTWBSResponse<object> CheckConsume(string language, HM3Canteen canteen, Subject subject, string reservationCode)
    {
      var wbsClient = new WBSClientJsonHM3Mobile<HRJsonObject>("hptm_fwscheckconsume");
      // Same fixed "S" argument and subject identifiers as Reserve, plus the reservation to check.
      var response = wbsClient.RunWbsHM3Totem(language, canteen.Code, reservationCode, "S", subject.IdSubcomp, subject.IdSubject);

      return new ZTWBSResponse<object>(response.Status, response.ErrorCode, response.Message);
    }
    #endregion
  }
}
