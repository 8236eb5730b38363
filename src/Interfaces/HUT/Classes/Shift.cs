/*
 * Shift group read from the HUT shift planning JSON. It holds a group id, its description and the
 * group's list of days, each bound by its JsonProperty name. The empty constructor leaves all
 * three null until deserialization sets them.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using CommonUtilities.ExtensionMethods;
using CommonUtilities.Localization;
using ZTTransactions.Classes;
using ZTUtilities;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Interfaces.HUT.Classes
{
    public class Shift
    {
        [JsonProperty("idgroup")]
        public string IdGroup
        {
            get { return _idGroup; }
            set { _idGroup = value; }
        }

        private string _idGroup;

        [JsonProperty("groupdesc")]
        public string GroupDescription
        {
            get { return _groupDesc; }
            set { _groupDesc = value; }
        }

        private string _groupDesc;

        [JsonProperty("days")]
        public List<ShiftDay> Days
        {
            get { return _days; }
            set { _days = value; }
        }

        private List<ShiftDay> _days;

        public Shift()
        {
        }
    }
}
