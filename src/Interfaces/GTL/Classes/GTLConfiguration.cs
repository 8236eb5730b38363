/*
 * Describes one entity configuration entry as read from JSON, and fetches the general
 * configuration. GetConfiguration calls the web service with the TotemId value from the
 * application parameters. A positive status is turned into an error response. Otherwise each
 * configuration list gets its parent data linked before the response is handed back.
 * FlagEntityConverter maps the one-letter flag codes to FlagEntity values, and it works in the
 * reading direction only.
 */
using System;

using ZTUtilities.WebServiceHandling;

using IxmeTia.WBSClientJson;

using Newtonsoft.Json;
using static IxmeTia.WBSClientJson.WBSClientJsonConverters;
using ZTConfiguration;

namespace IxmeTia.Interfaces.GTL.Classes {
    public class GTLConfiguration {
        /// <summary>
        /// IdCompany has no JsonProperty name, so Json.NET matches it by its own property name.
        /// </summary>
        private string _idCompany;
        public  string IdCompany {
            get { return _idCompany; }
            set { _idCompany = value; }
        }

        private int _tpEntity;
        [JsonProperty("idtpent")]
        public  int TpEntity {
            get { return _tpEntity; }
            set { _tpEntity = value; }
        }

        private int _orderBy;
        [JsonProperty("idorder")]
        public  int OrderBy {
            get { return _orderBy; }
            set { _orderBy = value; }
        }

        private string _entityName;
        [JsonProperty("dsent")]
        public  string EntityName {
            get { return _entityName; }
            set { _entityName = value; }
        }

        /// <summary>
        /// The flag arrives as a one-letter code and goes through FlagEntityConverter. That
        /// converter only reads, so writing this class to JSON would throw when it reaches this
        /// property.
        /// </summary>
        private FlagEntity _flagEntObb;
        [JsonConverter(typeof(FlagEntityConverter))]
        [JsonProperty("flentobb")]
        public  FlagEntity FlagEntity {
            get { return _flagEntObb; }
            set { _flagEntObb = value; }
        }

        private bool _flagForced;
        [JsonConverter(typeof(BooleanConverter))]
        [JsonProperty("flforzat")]
        public  bool FlagForced {
            get { return _flagForced; }
            set { _flagForced = value; }
        }

        /// <summary>
        /// The value starts as an empty string rather than null, so it stays empty when the JSON
        /// has no codeforzat property.
        /// </summary>
        private string _codeForced = string.Empty;
        [JsonProperty("codeforzat")]
        public string CodeForced {
            get { return _codeForced; }
            set { _codeForced = value; }
        }

        public static ZTWBSResponse<GTLGeneralConfiguration> GetConfiguration() {
            WBSClientJsonGTLTotem<GTLGeneralConfiguration> wbs = new WBSClientJsonGTLTotem<GTLGeneralConfiguration>("htws_fgetconfiguration");
            ZTWBSResponse<GTLGeneralConfiguration> response = wbs.RunWbsGTLTotem(new object[] {
                ZTConfiguration.Configuration.GetValue(SectionDef.ApplicationParams, ParamDef.TotemId)
            });
            // Any status above zero counts as a failure. The error is rebuilt as a new response
            // carrying only status, error code and message, with no data content.
            if (response.Status > 0) {
                return new ZTWBSResponse<GTLGeneralConfiguration>(response.Status, response.ErrorCode, response.Message);
            }
            // When the status is zero or below, every list in Configurations gets
            // AddParentDataToList called, and then the same response object is returned.
            foreach (GTLGeneralConfiguration.GTLConfigurationList tmp in response.DataContent.Configurations) {
                tmp.AddParentDataToList();
            }
            return response;
        }
    }

    public class FlagEntityConverter : JsonConverter {
        /// <summary>
        /// This returns true for any type. The converter reaches only the FlagEntity property,
        /// through the JsonConverter attribute there.
        /// </summary>
        public override bool CanConvert(Type objectType) {
            return true;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer) {
            // The token is read as text. For example, "S" gives Mandatory, "N" gives Optional, and
            // "X" or any other text gives Excluded.
            string value = reader.Value.ToString();

            switch (value) {
                case "S":
                    return FlagEntity.Mandatory;
                case "N":
                    return FlagEntity.Optional;
                case "X":
                default:
                    return FlagEntity.Excluded;
            }
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) {
            // Writing is not supported, because the flag is only ever read from JSON.
            throw new NotSupportedException();
        }
    }
}
