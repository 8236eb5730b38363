/*
 * Models GTL entities fetched online through the htws_fgetentityonline web service and prepares
 * them for display. GTLEntity carries a code, description and barcode read from JSON, and formats
 * itself according to the configured view mode; an entity with an empty code stands for no entity.
 * GetOnlineEntity sends the transaction's company, employee, date, command, step type and selected
 * codes, and wraps the JSON result into GTLEntitiesWBS together with the filter used. Each time
 * Entities is read, GTLEntitiesWBS filters that list on the client side, caps it at the configured
 * row limit and prepends the empty entity when the current step makes the entity optional.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

using Newtonsoft.Json;

using CommonUtilities.ExtensionMethods;
using CommonUtilities.Localization;

using IxmeTia.WBSClientJson;
using static IxmeTia.WBSClientJson.WBSClientJsonConverters;
using ZTConfiguration;
using ZTGraphicLib;
using ZTTransactions.Classes;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Interfaces.GTL.Classes
{
    #region GTLEntity

	public class GTLEntity : IEquatable<GTLEntity>
	{
        #region Propiedades

		private string _codEntity;
		[JsonProperty("ident")]
		public string CodEntity { get { return _codEntity; } set { _codEntity = value; } }

		private string _dsEntity;
		[JsonProperty("dsent")]
		public string DsEntity { get { return _dsEntity; } set { _dsEntity = value; } }

		private string _barcode;
		[JsonProperty("barcode")]
		public string Barcode { get { return _barcode; } set { _barcode = value; } }
        #endregion

        #region Propiedades no heredadas

        private const string CODE_DESCRIPTION_FORMAT = "$code$ - $desc$";

        /// <summary>
        /// Text shown for the entity: e.g. code "A1" and description "Lab" give "A1" in CodeOnly,
        /// "A1 - Lab" in CodAndDescription and "Lab" otherwise.
        /// </summary>
        public string FormattedDescEntity 
        {
            get 
            {
                // Equality is by code, so any entity with an empty code is shown with the
                // localized no-entity text regardless of its own description.
                if (Equals(EmptyEntity))
                {
                    return EmptyEntity.DsEntity;
                }
                
                switch ((GTLViewMode)Configuration.GetValueAsEnum(SectionDef.GTL, ParamDef.IU_VIEW_MODE, typeof(GTLViewMode)))
                {
                    case GTLViewMode.CodeOnly:
                        return CodEntity;
                    case GTLViewMode.CodAndDescription:
                        return CODE_DESCRIPTION_FORMAT.Replace("$code$", CodEntity).Replace("$desc$", DsEntity);
                    case GTLViewMode.DescriptionOnly:
                    default:
                        return DsEntity;
                }
            }
        }

        /// <summary>
        /// Builds a new instance on every read, with an empty code and a localized description that
        /// falls back to "None".
        /// </summary>
        public static GTLEntity EmptyEntity
        {
            get { return new GTLEntity(string.Empty, Localize.GetStringLocalized("GTL", "noEntity", "None")); }
        }

        #endregion Propiedades no heredadas

        public GTLEntity (string codEntity, string dsEntity)
        {
            _codEntity = codEntity;
            _dsEntity = dsEntity;
        }

		public bool Equals(GTLEntity other)
		{
			// Only codes are compared; descriptions and barcodes play no part.
			return _codEntity == other.CodEntity;
		}

        public static ZTWBSResponse<GTLEntitiesWBS> GetOnlineEntity(GTLEntitiesWBS previous, GTLTransaction transaction, string filter)
        {
            WBSClientJsonGTLTotem<GTLEntitiesJson> client = new WBSClientJsonGTLTotem<GTLEntitiesJson>("htws_fgetentityonline");
            
            // Parameters are passed as a plain array, so their position is their meaning:
            // mandatory values first, then the step's entity type, the selected codes ordered by
            // entity type, the barcode flag and the filter.
            List<object> parameters = new List<object>();
            
            // Parametros obligatorios
            parameters.Add(transaction.IdCompany);
            parameters.Add(transaction.IdEmploy);
            // Today's date as an eight-digit year, month and day string.
            parameters.Add(DateTime.Today.ToString("yyyyMMdd"));
            parameters.Add(Configuration.GetValue(SectionDef.TRANSACTIONS, ParamDef.TRANSACTION_COMMAND));
            
            // Parametros opcionales
            parameters.Add(transaction.CurrentStep.TpEntity.ToString());
            parameters.AddRange(transaction.CurrentCombinedElement.GetSelectedCodesEntityOrderedByTpEntity().ConvertAll(ent => (object)ent));
            parameters.Add(Configuration.GetValueAsBool(SectionDef.BARCODE, ParamDef.ENABLE_READ_BARCODE) ? "Y" : "N");
            parameters.Add(filter);

            ZTWBSResponse<GTLEntitiesJson> response = client.RunWbsGTLTotem(parameters.ToArray());

            // Any status above OK is passed back as an error response carrying the service's code
            // and message and no entity list.
            if (response.Status > StatusValues.OK)
            {
                // retornamos respuesta de error
                return new ZTWBSResponse<GTLEntitiesWBS>(response.Status, response.ErrorCode, response.Message);
            }
            
            //retornaos repsuesta OK armando lista de elementos
            return new ZTWBSResponse<GTLEntitiesWBS>(StatusValues.OK, 0, string.Empty,
                new GTLEntitiesWBS(
                    transaction,
                    response.DataContent.MaxRowsOverflow,
                    response.DataContent.Entities,
                    filter)); // filtro aplicado
        }

        /// <summary>
        /// Calls the same service with placeholder optional parameters only to learn whether the
        /// employee is accepted; the entity data in the reply is dropped and only status, error
        /// code and message are returned.
        /// </summary>
        public static ZTWBSResponse<object> ValidateEmployee(Employee employ)
        {
            WBSClientJsonGTLTotem<GTLEntitiesJson> client = new WBSClientJsonGTLTotem<GTLEntitiesJson>("htws_fgetentityonline");
            
            List<object> parameters = new List<object>();
            
            // Parametros obligatorios
            parameters.Add(employ.IdCompany);
            parameters.Add(employ.IdEmploy);
            parameters.Add(DateTime.Today.ToString("yyyyMMdd"));
            parameters.Add(Configuration.GetValue(SectionDef.TRANSACTIONS, ParamDef.TRANSACTION_COMMAND));

            // Parametros opcionales nulos
            parameters.Add("0");
            // Ten empty strings, then one more empty string and "N", complete the optional part of
            // the array after the "0" entity type.
            for (int i = 0; i < 10; i++)
            {
                parameters.Add(string.Empty);
            }
            parameters.Add(string.Empty);
            parameters.Add("N");

            ZTWBSResponse<GTLEntitiesJson> response = client.RunWbsGTLTotem(parameters.ToArray());

            return new ZTWBSResponse<object>(response.Status, response.ErrorCode, response.Message);
        }
	}

    #endregion GTLEntity

    #region GTLEntitiesJson

	/// <summary>
	/// JSON body of the service reply: an overflow flag read through BooleanConverter, and the
	/// entity list under "anag".
	/// </summary>
	public class GTLEntitiesJson : HRJsonObject 
    {
		private bool _maxRowsOverflow;
        [JsonConverter(typeof(BooleanConverter))]
		[JsonProperty("max_rows_overflow")]
		public bool MaxRowsOverflow { get { return _maxRowsOverflow; } set { _maxRowsOverflow = value; } }

        private List<GTLEntity> _entities;
		[JsonProperty("anag")]
		public List<GTLEntity> Entities { get { return _entities; } set { _entities = value; } }
	}

    #endregion GTLEntitiesJson

    #region GTLEntitiesWBS

	public class GTLEntitiesWBS 
    {
		private GTLTransaction _transaction;
		public GTLTransaction Transaction { get { return _transaction; } }

        private bool _maxRowsOverflow;
        private List<GTLEntity> _entities;
        private int _max_rows;
		/// <summary>
		/// True when the service flagged overflow, or when a positive MAX_ROWS is exceeded by the
		/// unfiltered list; e.g. MAX_ROWS 50 and 60 entities gives true, while with MAX_ROWS 0 only
		/// the service flag counts.
		/// </summary>
		public bool MaxRowsOverflow { get { return _maxRowsOverflow || (_max_rows > 0 && _entities.Count > _max_rows); } }

        public List<GTLEntity> Entities
        {
			get
			{
	            // Works on a copy, so the stored list is never changed by filtering, trimming or
	            // the inserted empty entry.
	            List<GTLEntity> uiFilteredEntities = new List<GTLEntity>(_entities);
	
	            // An empty filter skips matching and keeps the order the service returned.
	            if (_applyedFilter != string.Empty)
	            {
	                IEnumerable<GTLEntity> uiFilteredByDesc = new List<GTLEntity>();
	                IEnumerable<GTLEntity> uiFilteredByCod = new List<GTLEntity>();
	                IEnumerable<GTLEntity> uiFilteredByBarcode = new List<GTLEntity>();
	
                    GTLViewMode visualizationMode = (GTLViewMode)Configuration.GetValueAsEnum(SectionDef.GTL, ParamDef.IU_VIEW_MODE, typeof(GTLViewMode));

	                // Fields searched follow the view mode: descriptions in DescriptionOnly, codes
	                // in CodeOnly, both in CodAndDescription, plus barcodes when barcode reading
	                // is enabled; matching ignores case.
	                if (visualizationMode == GTLViewMode.DescriptionOnly || visualizationMode == GTLViewMode.CodAndDescription)
	                {
	                    uiFilteredByDesc = uiFilteredEntities.Where(ent => ent.DsEntity.Contains(_applyedFilter, System.StringComparison.OrdinalIgnoreCase));
	                }
	
	                if (visualizationMode == GTLViewMode.CodeOnly || visualizationMode == GTLViewMode.CodAndDescription)
	                {
	                    uiFilteredByCod = uiFilteredEntities.Where(ent => ent.CodEntity.Contains(_applyedFilter, System.StringComparison.OrdinalIgnoreCase));
	                }
	
	                if (Configuration.GetValueAsBool(SectionDef.BARCODE, ParamDef.ENABLE_READ_BARCODE))
	                {
	                    uiFilteredByBarcode = uiFilteredEntities.Where(ent => ent.Barcode.Contains(_applyedFilter, System.StringComparison.OrdinalIgnoreCase));
	                }
	
	                // Every match is the same instance from the copied list, so an entity found by
	                // several fields appears once; the result is sorted by code. E.g. filter "la"
	                // matching code "LAB1" and description "Lab" of one entity keeps it once.
	                uiFilteredEntities = uiFilteredByDesc.Union(uiFilteredByCod).Union(uiFilteredByBarcode).Distinct().OrderBy(ent => ent.CodEntity).ToList();
	            }
	
	            // Trimming keeps the first MAX_ROWS entries of the filtered list, e.g. the first
	            // 50 of 60.
	            if (MaxRowsOverflow && _max_rows > 0)
	            {
	                uiFilteredEntities = uiFilteredEntities.Take(_max_rows).ToList();
	            }

                // The empty entity is added after trimming, so an optional step can return
                // MAX_ROWS plus one entries.
                if (_transaction.CurrentStep.FlagEntity == FlagEntity.Optional)
                {
                    uiFilteredEntities.Insert(0, GTLEntity.EmptyEntity);
                }
				
                return uiFilteredEntities.ToList();
			}
        }

		/// <summary>
		/// Used both by the filtering in Entities and by AppliedFilter; ChangeFilter replaces it
		/// without fetching new data.
		/// </summary>
		private string _applyedFilter = string.Empty;
		public string AppliedFilter { get { return _applyedFilter; } }
		
		public GTLEntitiesWBS(GTLTransaction transaction, bool maxRowsOverflow, List<GTLEntity> entities, string currentFilter)
        {
			_transaction = transaction;
			// Read once at construction, so later changes to MAX_ROWS do not affect this instance.
			_max_rows = Configuration.GetValueAsInt(SectionDef.GTL, ParamDef.MAX_ROWS);
			_maxRowsOverflow = maxRowsOverflow;
			_entities = entities;
			_applyedFilter = currentFilter;
		}

		public void ChangeFilter(string newFilter)
		{
			_applyedFilter = newFilter;
		}
	}

    #endregion GTLEntitiesWBS

}
