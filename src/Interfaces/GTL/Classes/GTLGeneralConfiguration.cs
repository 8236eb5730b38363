/*
 * Models the general GTL configuration exchanged as JSON. Newtonsoft builds it through the
 * parameterless constructor, which seeds view mode, maximum rows and search mode from the GTL
 * section of the local configuration. It then overwrites any property whose key appears in the
 * payload. The mode and the three flags are read through custom converters, and the nested
 * per-company lists carry the detailed configurations. After deserializing, calling
 * AddParentDataToList on each company list copies the company id onto its items.
 */
using System.Collections.Generic;
using ZTConfiguration;
using IxmeTia.WBSClientJson;
using Newtonsoft.Json;
using static IxmeTia.WBSClientJson.WBSClientJsonConverters;

namespace IxmeTia.Interfaces.GTL.Classes
{
	public class GTLGeneralConfiguration : HRJsonObject
	{
        private Mode _mode;
        private bool _flagAbbinate;
        private bool _flagQtWorked;
        private bool _flagQtDiscarded;
        private GTLViewMode _viewMode;
        private int _maxRows;
        private GTLSearchMode _searchMode;
        private List<GTLAllowedOperation> _operationsAllowed;
        private List<GTLConfigurationList> _configuration;

        /// <summary>
        /// Although this property is internal, the JsonProperty attribute still makes Newtonsoft
        /// read it through ModeConverter.
        /// </summary>
        [JsonProperty("mode"),
        JsonConverter(typeof(ModeConverter))]
        internal Mode Mode
        {
            get
            {
                return _mode;
            }
            set
            {
                _mode = value;
            }
        }

        [JsonProperty("flabbinate"), JsonConverter(typeof(BooleanConverter))]
        public bool FlagAbbinate
        {
            get
            {
                return _flagAbbinate;
            }
            set
            {
                _flagAbbinate = value;
            }
        }

        [JsonProperty("fl_qtworked"), 
        JsonConverter(typeof(BooleanConverter))]
        public bool FlagQtWorked
        {
            get
            {
                return _flagQtWorked;
            }
            set
            {
                _flagQtWorked = value;
            }
        }

        [JsonProperty("fl_qtdisc"), 
        JsonConverter(typeof(BooleanConverter))]
        public bool FlagQtDiscarded
        {
            get
            {
                return _flagQtDiscarded;
            }
            set
            {
                _flagQtDiscarded = value;
            }
        }
        
        [JsonProperty("view_mode")]
        public GTLViewMode ViewMode
        {
            get { return _viewMode; }
            set { _viewMode = value; }
        }

        [JsonProperty("max_rows")]
        public int MaxRows
        {
            get { return _maxRows; }
            set { _maxRows = value; }
        }

        [JsonProperty("search_mode")]
        public GTLSearchMode SearchMode
        {
            get { return _searchMode; }
            set { _searchMode = value; }
        }

        /// <summary>
        /// Neither list has an initializer, so each stays null when the payload omits its key.
        /// </summary>
        [JsonProperty("op_allowed")]
        public List<GTLAllowedOperation> AllowedOperations
        {
            get { return _operationsAllowed; }
            set { _operationsAllowed = value; }
        }

        [JsonProperty("configurations")]
        public List<GTLConfigurationList> Configurations
        {
            get
            {
                return _configuration;
            }
            set
            {
                _configuration = value;
            }
        }

        /// <summary>
        /// Because these defaults come from local configuration, a payload without view_mode,
        /// max_rows or search_mode keeps these values. The object returned by each GetValueAsEnum
        /// call is cast to the matching enum.
        /// </summary>
        public GTLGeneralConfiguration()
        {
            _viewMode = (GTLViewMode)Configuration.GetValueAsEnum(SectionDef.GTL, ParamDef.GTL_TYPEVIEW, typeof(GTLViewMode));
            _maxRows = Configuration.GetValueAsInt(SectionDef.GTL, ParamDef.GTL_MAXROWS);
            _searchMode = (GTLSearchMode)Configuration.GetValueAsEnum(SectionDef.GTL, ParamDef.GTL_DEFAULTMODE, typeof(GTLSearchMode));
        }

        /// <summary>
        /// Groups the configurations for one company, which the JSON keys by idcompany.
        /// </summary>
        public class GTLConfigurationList
        {
            private string _idCompany;
            private List<GTLConfiguration> _configuration;

            [JsonProperty("idcompany")]
            public string IdCompany
            {
                get
                {
                    return _idCompany;
                }
                set
                {
                    _idCompany = value;
                }
            }

            [JsonProperty("cfg")]
            public List<GTLConfiguration> GTLConfigurations
            {
                get
                {
                    return _configuration;
                }
                set
                {
                    _configuration = value;
                }
            }

            /// <summary>
            /// Copies this list's company id onto every child, so each GTLConfiguration carries it
            /// on its own. The cfg list must be non-null, since foreach over null throws. Calling
            /// this again only rewrites the same id.
            /// </summary>
            public void AddParentDataToList()
            {
                foreach (GTLConfiguration item in _configuration)
                {
                    item.IdCompany = _idCompany;
                }
            } 
        }
    }
}
