/*
 * Models the menu list returned by a JSON web service and fetches the reservation menus for one
 * canteen. GetReservationMenus sends the language and the selected canteen's code to the service.
 * It then unwraps the mnuList array from the JSON wrapper into a response whose content is the
 * plain list of menus.
 */
using System;
using System.Collections.Generic;
using IxmeTia.WBSClientJson;

using ZTConfiguration;

using ZTUtilities.WebServiceHandling;
using CommonUtilities.Localization;

using Newtonsoft.Json;

namespace IxmeTia.Interfaces.HM3.Classes {
    public class HM3ReservationMenuListJson : HRJsonObject {
        [JsonProperty("mnuList")]
        public List<HM3ReservationMenu> MenuList { get; set; }
    }


    public class HM3ReservationMenu {
        [JsonProperty("mnuCode")]
        public string MenuCode { get; set; }

        [JsonProperty("mnuDesc")]
        public string MenuDesc { get; set; }

        public static ZTWBSResponse<List<HM3ReservationMenu>> GetReservationMenus(string language, HM3Canteen selectedCanteen, DateTime date) {

            WBSClientJsonHM3Mobile<HM3ReservationMenuListJson> wbs = new WBSClientJsonHM3Mobile<HM3ReservationMenuListJson>("hptm_fwsgmnmenulist");
            ZTWBSResponse<HM3ReservationMenuListJson> response = wbs.RunWbsHM3Totem(language, new object[]{
                selectedCanteen.Code
            });
            // A status above zero gives an error response with no list. Otherwise the service
            // status is kept, the error code is set to 0, the message is left empty, and MenuList
            // is taken from the wrapper.
            if ((int)response.Status > 0) {
                return new ZTWBSResponse<List<HM3ReservationMenu>>(response.Status, response.ErrorCode, response.Message);
            }
            return new ZTWBSResponse<List<HM3ReservationMenu>>(response.Status, 0, string.Empty, response.DataContent.MenuList);
        }
    }

}
