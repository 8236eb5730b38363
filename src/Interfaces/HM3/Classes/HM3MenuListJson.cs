/*
 * Reply envelope for the menu-list service, holding the menus read from the "mnuList" key.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using IxmeTia.WBSClientJson;

namespace IxmeTia.Interfaces.HM3.Classes
{
    public class HM3MenuListJson : HRJsonObject
    {
        [JsonProperty("mnuList")]
        public List<HM3Menu> MenuList { get; set; }
    }
}
