/*
 * Models a canteen rule returned by a JSON web service and fetches the rules that apply to a
 * subject for a given menu. GetRuleList calls the hptm_fwsgetrules service and forwards any error
 * status unchanged. Otherwise it returns the deserialized list, prepending the NoRule entry when
 * the service reports that choosing a rule is not mandatory.
 */
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

using ZTUtilities.WebServiceHandling;
using static IxmeTia.WBSClientJson.WBSClientJsonConverters;
using IxmeTia.WBSClientJson;
using CommonUtilities.Localization;
using ZTTransactions.Classes;

namespace IxmeTia.Interfaces.HM3.Classes
{
    public class HM3Rule
    {        
        [JsonProperty("ruleCode")]
        public string Code { get; set; }

        [JsonProperty("ruleDesc")]
        public string Description { get; set; }
        
        /// <summary>
        /// Has no JsonProperty attribute, so Newtonsoft maps it by its own property name.
        /// </summary>
        public bool has_reservation{ get; set; }



        /// <summary>
        /// Connector to WBS to get Rule data for HM3
        /// </summary>
        public static ZTWBSResponse<List<HM3Rule>> GetRuleList(string language, HM3Canteen canteen, HM3Menu menu, Subject subject)
        {
            WBSClientJsonHM3Mobile<HM3RuleListJson> wbsGetShiftList = new WBSClientJsonHM3Mobile<HM3RuleListJson>("hptm_fwsgetrules");
            // <codCanteen>|<codMenu>|<codTable>|<idSubject>|<SubjectValue>|<date>

            ZTWBSResponse<HM3RuleListJson> response = wbsGetShiftList.RunWbsHM3Totem(language, canteen.Code, menu.Code, "S", subject.IdSubcomp, subject.IdSubject, menu.Date.ToString("yyyy-MM-dd"));

            // A positive status means failure: status, error code and message are copied into a
            // result with no data.
            if(response.Status > 0)
                return new ZTWBSResponse<List<HM3Rule>>(response.Status, response.ErrorCode, response.Message);

            // se regola singola obbligatoria non la mostro in lista
            if (!response.DataContent.MandatoryRule)
                response.DataContent.RuleList.Insert(0, NoRule);
                
            // Status and error code zero with an empty message mark success, carrying the possibly
            // extended list.
            return new ZTWBSResponse<List<HM3Rule>>(0, 0, string.Empty, response.DataContent.RuleList);
        }

        /// <summary>
        /// Shared entry with an empty code; its description is localized once, when the class is
        /// first initialized, and the same instance is inserted into every non-mandatory list.
        /// </summary>
        public static readonly HM3Rule NoRule = new HM3Rule() { Code = "", Description = Localize.GetStringLocalized("HM3", "noRule", "NO RULE"), has_reservation = false };
    }


    public class HM3RuleListJson : HRJsonObject
    {
        [JsonProperty("mandatoryRule")]
        [JsonConverter(typeof(BooleanConverter))]
        public bool MandatoryRule { get; set; }

        [JsonProperty("rulesList")]
        public List<HM3Rule> RuleList { get; set; }
    }
}
