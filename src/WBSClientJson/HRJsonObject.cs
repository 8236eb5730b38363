/*
 * Base for HR web-service JSON replies, carrying status, error code and error description. Status
 * reads as "OK" when missing or empty and upper-cased otherwise, so callers compare against
 * upper-case values.
 */
using System;
using CommonUtilities;
using Newtonsoft.Json;

namespace IxmeTia.WBSClientJson {
    public class HRJsonObject {
        private string _status = string.Empty;
        [JsonProperty(PropertyName = "status")]
        public string Status {
            get {
                if(string.IsNullOrEmpty(_status))
                    return "OK";
                else
                    return _status.ToUpper();
            }
            set { _status = value; }
        }

        private int _errorCode;
        [JsonConverter(typeof(HRJsonObject.JsonErrorCodeConverter))]
        [JsonProperty("errorCode")]
        public int ErrorCode {
            get { return _errorCode; }
            set { _errorCode = value; }
        }

        private string _errorDescription = string.Empty;
        [JsonProperty("errorDescription")]
        public string ErrorDescription {
            get { return _errorDescription; }
            set { _errorDescription = value; }
        }

        public class JsonErrorCodeConverter : JsonConverter {
            public override bool CanConvert(Type objectType) {
                return true;
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer) {
                int errorCode = 0;
                int parsedValue;
                // A null token or one that ParseHelper.TryParse rejects gives 0 instead of an
                // error, so a reply with a malformed errorCode still deserializes.
                if(reader.Value != null && ParseHelper.TryParse(reader.Value.ToString(), out parsedValue))
                    errorCode = parsedValue;
                return errorCode;
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) {
                // Only reading is supported; serializing an object whose ErrorCode uses this
                // converter throws.
                throw new NotSupportedException();
            }
        }
    }
}
