/*
 * Models one entity attribution and fetches all of them from a web service; the same class is the
 * row type for the SQLite attribution table. The service's JSON is nested: dates, then
 * company/employee groups under each date, then the attribution items. Only the inner items carry
 * entity, code, description and barcode. GetAllEntityAttributions therefore pushes each date,
 * company and employee down onto its items before flattening them into one list.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using IxmeTia.WBSClientJson;
using static IxmeTia.WBSClientJson.WBSClientJsonConverters;
using ZTConfiguration;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Interfaces.GTL.Classes
{
    public class GTLEntityAttribution
    {
        #region Fields

        private System.DateTime _date;
        private string _idCompany;
        private string _idEmployee;
        private int _tpEntity;
        private string _code;
        private string _description;
        private string _barcode;

        #endregion

        #region Properties
            
        /// <summary>
        /// These three properties have no JsonProperty attribute; GetAllEntityAttributions fills
        /// them from the enclosing date and group rather than from the item's own keys.
        /// </summary>
        public System.DateTime Date { get => _date; set => _date = value; }            
        public string IdCompany { get => _idCompany; set => _idCompany = value; }            
        public string IdEmployee { get => _idEmployee; set => _idEmployee = value; }

        [JsonProperty("entity")]
        public int TpEntity { get => _tpEntity; set => _tpEntity = value; }

        [JsonProperty("code")]
        public string Code { get => _code; set => _code = value; }

        [JsonProperty("des")]
        public string Description { get => _description; set => _description = value; }

        [JsonProperty("barcode")]
        public string Barcode { get => _barcode; set => _barcode = value; }
        #endregion

        #region Static Methods

        public static ZTWBSResponse<List<GTLEntityAttribution>> GetAllEntityAttributions()
        {
            WBSClientJsonGTLTotem<EntityAttributionJsonTool> client = new WBSClientJsonGTLTotem<EntityAttributionJsonTool>("htws_fgetentityattributions");
            // The configured ReplicationDays value is sent as the first service parameter, with an
            // empty string as the second.
            ZTWBSResponse<EntityAttributionJsonTool> response = client.RunWbsGTLTotem(Configuration.GetValue(SectionDef.GTLTotem, ParamDef.ReplicationDays),
                                                                                      string.Empty);

            // Any status above zero is treated as failure: status, error code and message are
            // copied into a response that carries no data.
            if(response.Status > 0)
                return new ZTWBSResponse<List<GTLEntityAttribution>>(response.Status,
                                                                     response.ErrorCode,
                                                                     response.Message);

            EntityAttributionJsonTool entityAttributions = response.DataContent;

            List<GTLEntityAttribution> dataReturn = new List<GTLEntityAttribution>();
            foreach (EntityAttributionJsonTool.GTLDate date in entityAttributions.Dates)
            {
                // The date must be copied down first, because each group's AddParentDataToList
                // passes its own Date to its items; in the opposite order the items would get the
                // default date.
                date.AddParentDataToList();

                foreach (EntityAttributionJsonTool.GTLDate.EntityAttributionList attr in date.EntityAttributions)
                {
                    attr.AddParentDataToList();
                    dataReturn.AddRange(attr.EntityAttributions);
                }
            }
            // On success the response has status OK, error code 0, an empty message and the
            // flattened list.
            return new ZTWBSResponse<List<GTLEntityAttribution>>(StatusValues.OK, 0, string.Empty, dataReturn);
        }
        #endregion
    }

    #region Inner Class

    /// <summary>
    /// Root of the service's JSON: an object whose "dates" array holds the per-date groups.
    /// </summary>
    public class EntityAttributionJsonTool : HRJsonObject
    {
        #region Fields

        private List<GTLDate> _dates;

        #endregion

        #region Properties

        [JsonProperty("dates")]
        public List<GTLDate> Dates { get => _dates; set => _dates = value; }

        #endregion

        #region Inner Classes

        public class GTLDate
        {
            #region Fields

            private System.DateTime _date;
            private List<EntityAttributionList> _entityAttributions;

            #endregion

            #region Properties

            /// <summary>
            /// The date string is converted through DateTimeConverter from WBSClientJsonConverters.
            /// </summary>
            [JsonProperty("date"), JsonConverter(typeof(DateTimeConverter))]
            public System.DateTime Date { get => _date; set => _date = value; }

            [JsonProperty("attributions")]
            public List<EntityAttributionList> EntityAttributions { get => _entityAttributions; set => _entityAttributions = value; }

            #endregion

            #region Public Methods

            /// <summary>
            /// Stamps this date onto every company/employee group under it.
            /// </summary>
            public void AddParentDataToList()
            {
                foreach(EntityAttributionList alist in _entityAttributions)
                {
                    alist.Date = _date;
                }                    
            }
            #endregion

            #region Inner Classes
            /// <summary>
            /// A company/employee group under one date; its Date has no JSON key and is set by the
            /// enclosing GTLDate.
            /// </summary>
            public class EntityAttributionList
            {
                #region Fields

                private System.DateTime _date;
                private string _idCompany;
                private string _idEmployee;
                private List<GTLEntityAttribution> _entityAttributions;

                #endregion

                #region Properties

                public System.DateTime Date { get => _date; set => _date = value; }

                [JsonProperty("idcompany")]
                public string IdCompany { get => _idCompany; set => _idCompany = value; }

                [JsonProperty("idemploy")]
                public string IdEmployee { get => _idEmployee; set => _idEmployee = value; }

                [JsonProperty("attr")]
                public List<GTLEntityAttribution> EntityAttributions { get => _entityAttributions; set => _entityAttributions = value; }
                #endregion

                #region Public Methods
                /// <summary>
                /// Overwrites date, company and employee on every item in the group with the
                /// group's values.
                /// </summary>
                public void AddParentDataToList()
                {
                    foreach (GTLEntityAttribution attr in _entityAttributions)
                    {
                        attr.Date = _date;
                        attr.IdCompany = _idCompany;
                        attr.IdEmployee = _idEmployee;
                    }
                }
                #endregion
            }
            #endregion
        }
        #endregion
    }
    #endregion
}
