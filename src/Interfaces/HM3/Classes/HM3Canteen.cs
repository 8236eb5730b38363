/*
 * Canteen entry read from JSON; IsDefault has no attribute, so it binds by its own property name.
 */
using Newtonsoft.Json;

namespace IxmeTia.Interfaces.HM3.Classes
{
    public class HM3Canteen
    {
        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("desc")]
        public string Description { get; set; }

        public bool IsDefault { get; set; }
    }
}
