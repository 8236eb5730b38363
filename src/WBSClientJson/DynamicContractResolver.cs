/*
 * Lets Newtonsoft.Json serialize only chosen properties. CreateProperties builds the default
 * property list for a type, then keeps those whose JSON name appears in the constructor's list,
 * compared case-sensitively.
 */
using Newtonsoft.Json.Serialization;
using System.Collections.Generic;
using System.Linq;

namespace IxmeTia.WBSClientJson
{
    public class DynamicContractResolver : DefaultContractResolver
    {
        private IList<string> _propertiesToSerialize;

        public DynamicContractResolver(IList<string> propertiesToSerialize)
        {
            _propertiesToSerialize = propertiesToSerialize;
        }

        protected override IList<JsonProperty> CreateProperties(System.Type type, Newtonsoft.Json.MemberSerialization memberSerialization)
        {
            var properties = base.CreateProperties(type, memberSerialization);
            return properties.Where(p => _propertiesToSerialize.Contains(p.PropertyName)).ToList();
        }
    }
}
