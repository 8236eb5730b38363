using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZTTransactions.Classes;

namespace IxmeTia.Interfaces.HUT.Classes
{
    /// <summary>
    /// Represents a HUTResponse event in the shiftEvents section
    /// </summary>
    public class ShiftEvent
    {
        private string _time;
        private string _description;

        /// <summary>
        /// Gets the event time
        /// </summary>
        [JsonProperty("eventtime")]
        public string Time
        {
            get { return _time; }
            set { _time = value; }
        }

        /// <summary>
        /// Gets the event description
        /// </summary>
        [JsonProperty("eventdesc")]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
    }
}
