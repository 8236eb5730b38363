/*
 * Carries one shift as received in JSON: its id, description, notes, start and end, display colour
 * and the events within it. Every property simply passes through to its field with no validation.
 * No field is initialised, so any key missing from the payload leaves null, or Color.Empty for the
 * colour.
 */
using Newtonsoft.Json;
using System.Drawing;
using System.Collections.Generic;
using static IxmeTia.WBSClientJson.WBSClientJsonConverters;

namespace IxmeTia.Interfaces.HUT.Classes
{
    public class ShiftActivity
    {
        private string _idTurn;
        private string _description;
        private string _notes;
        private string _timeStart;
        private string _timeEnd;
        private Color _color;
        private List<ShiftEvent> _events;

        [JsonProperty("idturn")]
        public string IdTurn
        {
            get
            {
                return _idTurn;
            }
            set
            {
                _idTurn = value;
            }
        }

        [JsonProperty("turndesc")]
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        [JsonProperty("notes")]
        public string Notes
        {
            get
            {
                return _notes;
            }
            set
            {
                _notes = value;
            }
        }

        /// <summary>
        /// Start and end stay as the raw JSON strings; nothing here parses them or checks that the
        /// end follows the start.
        /// </summary>
        [JsonProperty("start")]
        public string TimeStart
        {
            get
            {
                return _timeStart;
            }
            set
            {
                _timeStart = value;
            }
        }

        [JsonProperty("end")]
        public string TimeEnd
        {
            get
            {
                return _timeEnd;
            }
            set
            {
                _timeEnd = value;
            }
        }

        /// <summary>
        /// The converter is named in full because System.Drawing also has a ColorConverter class,
        /// and both namespaces are in scope here.
        /// </summary>
        [JsonProperty("color"),
        JsonConverter(typeof(IxmeTia.WBSClientJson.WBSClientJsonConverters.ColorConverter))]
        public Color Color
        {
            get
            {
                return _color;
            }
            set
            {
                _color = value;
            }
        }

        [JsonProperty("events")]
        public List<ShiftEvent> Events
        {
            get
            {
                return _events;
            }
            set
            {
                _events = value;
            }
        }
    }
}
