/*
 * JSON reply wrapping the "totalizers" array, with status and error fields inherited from
 * HRJsonObject.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using IxmeTia.WBSClientJson;

namespace IxmeTia.Interfaces.HRW.Classes {
    public class TotalizersJson : HRJsonObject {
        private List<Totalizer> _totalizers;
        [JsonProperty("totalizers")]
        public List<Totalizer> Totalizers {
            get { return _totalizers; }
            set { _totalizers = value; }
        }
    }

}
