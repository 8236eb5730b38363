/*
 * Response wrapper for the shift planning call; it deserializes the "shifts" array into Shift
 * objects, and Shifts stays null when the array is absent.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using IxmeTia.WBSClientJson;

namespace IxmeTia.Interfaces.HUT.Classes
{
    public class ShiftsJson : HRJsonObject
    {
        [JsonProperty("shifts")]
        public List<Shift> Shifts
        {
            get { return _shifts; }
            set { _shifts = value; }
        }

        private List<Shift> _shifts;
    }
}
