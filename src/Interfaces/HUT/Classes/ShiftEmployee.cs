/*
 * Describes the JSON shape of one employee in a shift: company id, employee id, name and list of
 * activities, each bound to its lowercase JSON key through JsonProperty.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

namespace IxmeTia.Interfaces.HUT.Classes
{
    public class ShiftEmployee 
    {
        #region Fields

        private string _idCompany;
        private string _idEmploy;
        private string _name;
        private List<ShiftActivity> _activities;

        #endregion

        #region Properties
            
        [JsonProperty("idcompany")]
        public string IdCompany { get => _idCompany; set => _idCompany = value; }

        [JsonProperty("idemploy")]
        public string IdEmploy { get => _idEmploy; set => _idEmploy = value; }

        [JsonProperty("name")]
        public string name { get => _name; set => _name = value; }

        /// <summary>
        /// If the JSON lacks "activities", the list stays at its default of null.
        /// </summary>
        [JsonProperty("activities")]
        public List<ShiftActivity> Activities { get => _activities; set => _activities = value; }
        #endregion
    }

}
