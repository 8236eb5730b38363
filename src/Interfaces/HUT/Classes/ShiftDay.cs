/*
 * Holds one day of shift data for JSON: the date kept as a raw string under "date" and the day's
 * employees under "employees", both plain get/set properties.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace IxmeTia.Interfaces.HUT.Classes
{
    public class ShiftDay
    {
        private string _date;
        private List<ShiftEmployee> _employees;

        /// <summary>
        /// Parameterless constructor
        /// </summary>
        public ShiftDay()
        {
        }

        [JsonProperty(PropertyName = "date")]
        public string Date { get => _date; set => _date = value; }

        [JsonProperty(PropertyName = "employees")]
        public List<ShiftEmployee> Employees { get => _employees; set => _employees = value; }
    }
}
