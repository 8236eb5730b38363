/*
 * Reply shape for the delivered-documents list: the JSON "documenti" array deserializes into Docs,
 * one Document per element.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using IxmeTia.WBSClientJson;

namespace IxmeTia.Interfaces.ERM.Classes
{
    public class DocumentJson : HRJsonObject
    {
        private List<Document> _docs;
        [JsonProperty(PropertyName = "documenti")]
        public List<Document> Docs
        {
            get { return _docs; }
            set { _docs = value; }
        }
    }
}
