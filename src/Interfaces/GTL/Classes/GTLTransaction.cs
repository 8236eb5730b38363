using System;
using System.Collections.Generic;
using System.Linq;
using CommonUtilities.Utilities;
using CommonUtilities.Utilities.Extensions;
using ZTConfiguration;
using ZTUtilities.Logging;
using ZTUtilities.WebServiceHandling;
using IxmeTia.Interfaces.GTL.ClassDBWrappers;
using CommonUtilities.Localization;
using Newtonsoft.Json;
using IxmeTia.WBSClientJson;

namespace IxmeTia.Interfaces.GTL.Classes
{
    /// <summary>
    /// Holds the step progress and one or more combined rows for a single worker transaction; the
    /// row index and step index together select what the UI edits.
    /// </summary>
    public class GTLTransaction
    {
        private int _currentCombinedArrayIndex;
        private int _currentStepIndex;
        private DateTime _confirmDateTime;
        private bool _workOnline;
        List<GTLStep> _listOfSteps;
        List<GTLTransactionRow> _combinedArray;
        private string _idCompany;
        private string _idEmploy;
        private string _tpRelation;
        private string _type;

        public bool workStarted;
        public bool workPayload;
        public bool workOfflineEnd;

        public string IdCompany { get { return _idCompany; } set { _idCompany = value; } }

        public string IdEmploy { get { return _idEmploy; } set { _idEmploy = value; } }

        public int NumberOfSteps { get { return _listOfSteps.Count; } }

        public int CurrentStepIndex { get { return _currentStepIndex; } }

        public GTLStep CurrentStep
        {
            get
            {
                // return the step only if there is more at the regitry
                if (_currentStepIndex < _listOfSteps.Count)
                    return _listOfSteps[_currentStepIndex];
                else
                    return null;
            }
        }

        public GTLTransactionRow CurrentCombinedElement
        {
            get
            {
                // return the step only if there is more at the regitry
                if (_currentCombinedArrayIndex < _combinedArray.Count)
                    return _combinedArray[_currentCombinedArrayIndex];
                else
                    return null;
            }
        }

        public int CurrentCombinedArrayIndex { get { return _currentCombinedArrayIndex; } }


        public string Type { get { return _type; } set { _type = value; } }


        public bool EnableCombined
        {
            get
            {
                return Configuration.GetValueAsBool(SectionDef.GeneralTimingLog, ParamDef.EnableCombined);
            }
        }

        public bool Combined
        {
            get
            {
                // A transaction always starts with one row, so a count above one means the worker
                // added combined rows.
                return _combinedArray.Count > 1;
            }
        }

        public string CombinedString
        {
            get
            {
                // "1" marks a single-row transaction and "A" a combined one; this value is sent to
                // the service as is.
                return !Combined ? "1" : "A";
            }
        }

        /// <summary>
        /// True only when a row exists after the current one; for example, with 3 rows and index 1,
        /// index 2 is still available.
        /// </summary>
        public bool HasNextCombined { get { return _combinedArray.Count > _currentCombinedArrayIndex + 1; } }

        public bool HasPreviousCombined { get { return _currentCombinedArrayIndex > 0; } }

        /// <summary>
        /// Quantities are offered only when at least one quantity parameter is enabled and the type
        /// is "F" or "G".
        /// </summary>
        public bool EnableQuantities { get { return (Configuration.GetValueAsBool(SectionDef.GeneralTimingLog, ParamDef.EnableQtyWorked)
                    || Configuration.GetValueAsBool(SectionDef.GeneralTimingLog, ParamDef.EnableQtyDiscarded))
                    && (_type == "F" || _type == "G"); } }

        public DateTime ConfirmationTimeStamp { get { return _confirmDateTime; } set { _confirmDateTime = value; } }

        public bool WorkOnline { get { return _workOnline; } }

        public string TpRelation { get { return _tpRelation; } }

        public List<GTLTransactionRow> CombinedArray { get { return _combinedArray; } }

        public List<GTLCompletedStep> CompletedSteps
        {
            get
            {
                var lst = new List<GTLCompletedStep>();

                foreach (var item in _listOfSteps)
                {
                    // With no current row the list comes back empty; otherwise every configured
                    // step needs a selected entity in the current row, or the indexer lookup
                    // fails.
                    if (CurrentCombinedElement != null)
                    {
                        var gs = new GTLCompletedStep()
                        {
                            Step = item,
                            TpEntity = item.TpEntity,
                            EntityName = item.EntityName,
                            CodEntity = CurrentCombinedElement.SelectedEntities[item.TpEntity].CodEntity,
                            DescEntity = CurrentCombinedElement.SelectedEntities[item.TpEntity].DsEntity,
                            FormattedDescEntity = CurrentCombinedElement.SelectedEntities[item.TpEntity].FormattedDescEntity
                        };

                        lst.Add(gs);
                    }
                }

                return lst;
            }
        }

        public GTLTransaction(string idCompany, string idEmploy, bool workOnline)
        {
            _currentStepIndex = 0;
            _idCompany = idCompany;
            _idEmploy = idEmploy;
            _workOnline = workOnline;

            // Excluded entities are removed, and the remaining steps follow the configured
            // OrderBy, which sets the step sequence.
            IEnumerable<GTLStep> lstSteps = GTLConfigurationDbWrapper.GetAllByIdCompany(_idCompany).Where(configs => configs.FlagEntity != FlagEntity.Excluded).OrderBy(configs => configs.OrderBy).Select(configs => new GTLStep(configs.TpEntity, configs.EntityName, configs.FlagEntity, configs.FlagForced, configs.CodeForced));
            _tpRelation = GTLCompanyRelationsDbWrapper.GetTpRelationByIdCompany(idCompany);
            _listOfSteps = lstSteps.ToList();

            _combinedArray = new List<GTLTransactionRow>();
            // There is always at least one row, so CurrentCombinedElement is not null for a new
            // transaction.
            _combinedArray.Add(new GTLTransactionRow());
        }

        public ZTWBSResponse<GTLEntitiesWBS> GetEntityListForCurrentStep()
        {
            return GetEntityList(CurrentStepIndex);
        }

        public ZTWBSResponse<GTLEntitiesWBS> GetEntityList(int previousIndex)
        {
            // The current step must exist; reuses the filter last applied to this entity type, or
            // none when no list has been loaded yet.
            string currFilter = CurrentCombinedElement.EntitiesLists[CurrentStep.TpEntity] == null ? string.Empty : CurrentCombinedElement.EntitiesLists[CurrentStep.TpEntity].AppliedFilter;
            return GetEntityList(previousIndex, currFilter);
        }

        public ZTWBSResponse<GTLEntitiesWBS> GetEntityList(int previousIndex, string filter)
        {
            // Moving forward invalidates any earlier full list for this entity type and drops the
            // filter, so the new step always starts from an unfiltered query.
            if (_currentStepIndex > previousIndex)
            {
                CurrentCombinedElement.SetAllEntitiesAvailable(CurrentStep.TpEntity, false);
                
                filter = string.Empty;
            }

            GTLEntitiesWBS entities = CurrentCombinedElement.EntitiesLists[CurrentStep.TpEntity];

            if (entities != null)
            {
                // Cached entities are reused when moving backwards, or when staying on the same
                // step and either the filter is unchanged or the cache holds every entity (a full
                // list can be filtered in memory).
                if (_currentStepIndex < previousIndex || (_currentStepIndex == previousIndex && (entities.AppliedFilter == filter || CurrentCombinedElement.AllEntitiesAvailable(CurrentStep.TpEntity))))
                {
                    // this is an optmization to return from memory and not keep running the db select again and again (if the selction was moved backwards)
                    entities.ChangeFilter(filter);

                    return new ZTWBSResponse<GTLEntitiesWBS>(StatusValues.OperationSuccessful, 0, string.Empty, entities);
                }
            }

            ZTWBSResponse<GTLEntitiesWBS> respEntity;

            if (_workOnline)
            {
                respEntity = GTLEntity.GetOnlineEntity(entities, this, filter);

                // On an online failure the response is returned before caching, so a failed fetch
                // never replaces the stored list.
                if (respEntity.Status > 0)
                    return respEntity;
            }
            else
            {
                bool flagMaxRowOverflow;
                List<GTLEntity> listEntities = GTLEntityAttributionDbWrapper.GetEntityListForCurrentTransactions(this, DateTime.Today, filter, out flagMaxRowOverflow);
                respEntity = new ZTWBSResponse<GTLEntitiesWBS>(StatusValues.OperationSuccessful, 0, string.Empty, new GTLEntitiesWBS(this, flagMaxRowOverflow, listEntities, filter));
            }

            CurrentCombinedElement.AddEntitesList(CurrentStep.TpEntity, respEntity.DataContent);

            // if the search criteria was all included (no specific search) we have in the current entities list all EntityAtt.
            if (filter == string.Empty)
            {
                CurrentCombinedElement.SetAllEntitiesAvailable(CurrentStep.TpEntity, !respEntity.DataContent.MaxRowsOverflow);
            }

            return respEntity;
        }

        public bool NextStep(GTLEntity selectedEntity, bool forcedSelection)
        {
            // Calling this after the final step is an error, not a no-op.
            if (_listOfSteps.Count == _currentStepIndex) throw new Exception("Transaction concluded");

            _combinedArray[_currentCombinedArrayIndex].AddCompletedEntity(CurrentStep.TpEntity, selectedEntity);

            CurrentCombinedElement.SetForcedSelection(CurrentStep.TpEntity, forcedSelection);

            _currentStepIndex++;

            // true if the last step has been executed
            return _currentStepIndex == _listOfSteps.Count;
        }

        public bool PreviousStep()
        {
            if (_currentStepIndex == 0) return false;

            _currentStepIndex--;

            _combinedArray[_currentCombinedArrayIndex].RemoveEntity(CurrentStep.TpEntity);

            // if the last step is the forcedSelection one, keep decrementing because it is the result of an automatic defecition
            return !CurrentCombinedElement.ForcedSelection(CurrentStep.TpEntity) || PreviousStep();
        }

        public void NextCombined()
        {
            if (HasNextCombined)
                _currentCombinedArrayIndex++;
        }

        public void PreviousCombined()
        {
            if (HasPreviousCombined)
                _currentCombinedArrayIndex--;
        }

        public bool AddNewCombined()
        {
            if (!EnableCombined)
                return false;

            _combinedArray.Add(new GTLTransactionRow());
            // Step selection restarts for the new row, and that row becomes the current one.
            _currentStepIndex = 0;
            _currentCombinedArrayIndex = _combinedArray.Count - 1;

            return true;
        }

        public ZTWBSResponse<HRJsonObject> ConfirmTransaction(int variant)
        {
            _confirmDateTime = DateTime.Now;

            var lstResp = new List<ZTWBSResponse<HRJsonObject>>();
            foreach (var item in _combinedArray)
            {
                // Each row is inserted locally before any send attempt, so a failed send still
                // leaves the row in the buffer with SENT=0.
                long idCombinedTrans = GTLTransactionDbWrapper.Insert(this, item);

                if (_workOnline)
                {
                    var startSend = DateTime.Now;
                    var resp = new ZTWBSResponse<HRJsonObject>(StatusValues.BusinessLogicFailed, 0, string.Empty);
                    // The placeholder created on the previous line is always overwritten; only the
                    // status returned by SendTransaction counts.
                    resp = SendTransaction(variant, false, item);

                    if (resp.Status == StatusValues.OperationSuccessful)
                        GTLTransactionDbWrapper.UpdateAsSent(idCombinedTrans, 1, startSend);

                    lstResp.Add(resp);
                }
                else
                    lstResp.Add(new ZTWBSResponse<HRJsonObject>(StatusValues.OperationSuccessful, 0, string.Empty));
            }

            // Statuses are compared by numeric value, with OperationSuccessful assumed to be the
            // lowest; any worse status produces the generic buffered-send message.
            var ret = lstResp.Max(resp => resp.Status);

            if (ret > StatusValues.OperationSuccessful)
                return new ZTWBSResponse<HRJsonObject>(StatusValues.BusinessLogicFailed, 0, Localize.GetStringLocalized("GTL", "errorSendingTransactions", "Error sending some transactions. No data will be lost. Unsent transactions will be buffered to be sent in background."));
            else
                return new ZTWBSResponse<HRJsonObject>(StatusValues.OperationSuccessful, 0, string.Empty);
        }

        public ZTWBSResponse<HRJsonObject> SendTransaction(int variant, bool batch, GTLTransactionRow row)
        {
            WBSClientJsonGTLTotem<HRJsonObject> oper = null;

            // For old APIs (v(NULL)), keep new code compatible
            if (variant > 0)
            {
                oper = new WBSClientJsonGTLTotem<HRJsonObject>("htws_fsendtransaction2");
            }
            else
                oper = new WBSClientJsonGTLTotem<HRJsonObject>("htws_fsendtransaction");

            List<object> lstParams = new List<object>();

            lstParams.Add(IdCompany);  // TpEmpresa
            lstParams.Add(IdEmploy);   // TpMatric
            lstParams.Add(ConfirmationTimeStamp.ToString("yyyyMMdd"));
            lstParams.Add(ConfirmationTimeStamp.ToString("HHmmss"));

            // The batch flag is sent only to the newer service; older services receive one
            // parameter fewer, so the parameter order has to match the variant.
            if (variant > 0)
                lstParams.Add(batch ? "S" : "N");

            lstParams.Add(CombinedString);

            lstParams.Add(Type);

            lstParams.Add(row.QtWorked);
            lstParams.Add(row.QtDiscarded);

            // Entity codes are appended in TpEntity order after the fixed parameters, so their
            // positions depend on the number of fields before them.
            lstParams.AddRange(row.GetSelectedCodesEntityOrderedByTpEntity().ConvertAll<object>(ent => ent));

            ZTWBSResponse<HRJsonObject> resp = oper.RunWbsGTLTotem(lstParams.ToArray());

            return resp;
        }

        public static ZTWBSResponse<int> SendAllBufferedTransactions(int variant)
        {
            var bufferSize = Configuration.GetValueAsInt(SectionDef.GeneralTimingLog, ParamDef.TransactionBufferSize);

            // The buffer size is appended to the query unchecked; a non-positive value yields
            // LIMIT 0 or a negative limit, with results depending on SQLite.
            var trans = GTLTransactionDbWrapper.GetAllBy("SENT=0 LIMIT " + bufferSize).ToList();
            foreach (GTLTransaction tran in trans)
            {
                foreach (GTLTransactionRow comb in tran.CombinedArray)
                {
                    var startSend = DateTime.Now;
                    var resp = tran.SendTransaction(variant,  true, comb);

                    // Any status worse than BusinessLogicFailed aborts the whole batch; a
                    // business-logic failure skips the row but continues, leaving it unsent for
                    // the next run.
                    if (resp.Status > StatusValues.BusinessLogicFailed)
                        return new ZTWBSResponse<int>(resp.Status, resp.ErrorCode, resp.Message);

                    try
                    {
                        if (resp.Status == StatusValues.OperationSuccessful)
                            GTLTransactionDbWrapper.UpdateAsSent(comb.IdTransaction, 2, startSend);
                    }
                    catch (Exception ex)
                    {
                        LogWriter.WriteLogEntryUnexpectedException(ex, "Error updating GTL transaction");
                        return new ZTWBSResponse<int>(ex);
                    }
                }
            }

            var num = GTLTransactionDbWrapper.GetCountNotSent();

            return new ZTWBSResponse<int>(StatusValues.OperationSuccessful, 0, string.Empty, num);
        }

        public static StatusValues CleanOldTrasactions()
        {
            try
            {
                GTLTransactionDbWrapper.DeleteOlderThanDays(Configuration.GetValueAsInt(SectionDef.App, ParamDef.GTLDbExpirationDays));

                return StatusValues.OperationSuccessful;                
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntryUnexpectedException(ex, "Error cleaning GTL transactions");
                return StatusValues.OperationFailed;
            }
        }

        public ZTWBSResponse<GTLTransaction> GetLastActivity()
        {
            if (_workOnline)
            {
                WBSClientJsonGTLTotem<GTLActivities> oper = new WBSClientJsonGTLTotem<GTLActivities>("htws_fgetlastactivity");

                List<object> lstParams = new List<object>();

                lstParams.Add(Configuration.GetValue(SectionDef.GTLTotem, ParamDef.idType));
                lstParams.Add(IdCompany);
                lstParams.Add(IdEmploy);
                lstParams.Add(DateTime.Now.ToString("yyyyMMdd"));
                lstParams.Add(DateTime.Now.ToString("HHmmss"));

                ZTWBSResponse<GTLActivities> actResp = oper.RunWbsGTLTotem(lstParams.ToArray());

                // Error code 30 with BusinessLogicFailed is treated as "no previous activity":
                // success is returned with no data content, so callers must handle a null
                // transaction.
                if (actResp.Status == StatusValues.BusinessLogicFailed && actResp.ErrorCode == 30)
                    return new ZTWBSResponse<GTLTransaction>(StatusValues.OperationSuccessful, 0, string.Empty);

                if (actResp.Status > 0) return new ZTWBSResponse<GTLTransaction>(actResp.Status, actResp.ErrorCode, actResp.Message);

                var act = actResp.DataContent.Activities;

                var lastTran = new GTLTransaction(IdCompany, IdEmploy, _workOnline);

                // we'll fill this with the returned transaction
                lastTran.CombinedArray.Clear();
                // Header date and time come from the first activity only, so act must hold at
                // least one entry; an empty list would throw here.
                lastTran.ConfirmationTimeStamp = act[0].Date.Add(act[0].Time);
                lastTran.Type = act[0].Type;

                foreach (var item in act)
                {
                    var combTrans = new GTLTransactionRow();

                    combTrans.QtWorked = item.QtyWorked;
                    combTrans.QtDiscarded = item.QtyDiscarded;

                    // The numeric keys 1-10 are the TpEntity values used for each returned code
                    // and description.
                    combTrans.AddCompletedEntity(1, item.CodCom, item.DescCom);
                    combTrans.AddCompletedEntity(2, item.CodAtti, item.DescAtti);
                    combTrans.AddCompletedEntity(3, item.CodCdc, item.DescCdc);

                    combTrans.AddCompletedEntity(4, item.CodRep, item.DescRep);

                    combTrans.AddCompletedEntity(5, item.CodFil, item.DescFil);
                    combTrans.AddCompletedEntity(6, item.CodTeam, item.DescTeam);
                    combTrans.AddCompletedEntity(7, item.TpArtico, item.DescArtico);

                    combTrans.AddCompletedEntity(8, item.TpCod_K4, item.Desc_K4);
                    combTrans.AddCompletedEntity(9, item.TpCod_K5, item.Desc_K5);

                    combTrans.AddCompletedEntity(10, item.IdClient, item.DescClient);

                    lastTran.CombinedArray.Add(combTrans);
                }

                return new ZTWBSResponse<GTLTransaction>(StatusValues.OperationSuccessful, 0, string.Empty, lastTran);
            }

            #region  Off line mode

            else
            {
                GTLTransaction tran = GTLTransactionDbWrapper.GetLastByIdCompanyIdEmploy(IdCompany, IdEmploy);
                return new ZTWBSResponse<GTLTransaction>(StatusValues.OperationSuccessful, 0, string.Empty, tran);
            }

            #endregion
        }

        public void ClonePayload(GTLTransaction source)
        {
            // resume the object as it was the last transaction
            this._confirmDateTime = source._confirmDateTime;
            // A new list is built, but the row objects are shared with the source, so editing a
            // row here also changes the source transaction.
            this._combinedArray = new List<GTLTransactionRow>(source._combinedArray);
            this._currentCombinedArrayIndex = 0;
            // The step index is set to the last step, not past it, so CurrentStep stays non-null
            // and PreviousStep can walk back from the restored payload.
            this._currentStepIndex = _listOfSteps.Count - 1;
        }
    }

    public class GTLLastActivity
    {
        [JsonConverter(typeof(WBSClientJson.WBSClientJsonConverters.DateTimeConverter))]
        [JsonProperty("DATE")]
        public DateTime Date { get; set; }

        [JsonConverter(typeof(WBSClientJson.WBSClientJsonConverters.TimeSpanConverter))]
        [JsonProperty("TIME")]
        public TimeSpan Time { get; set; }

        [JsonProperty("TP_MODO")]
        public string Mode { get; set; }

        [JsonProperty("TP_OPERA")]
        public string Type { get; set; }

        [JsonProperty("TPQTALAV")]
        public double QtyWorked { get; set; }

        [JsonProperty("TPQTASCA")]
        public double QtyDiscarded { get; set; }

        [JsonProperty("TPCODCOM")]
        public string CodCom { get; set; }

        [JsonProperty("TPDESCOM")]
        public string DescCom { get; set; }

        [JsonProperty("TPCODATTI")]
        public string CodAtti { get; set; }

        [JsonProperty("TPDESATTI")]
        public string DescAtti { get; set; }

        [JsonProperty("TPCODCDC")]
        public string CodCdc { get; set; }

        [JsonProperty("TPDESCDC")]
        public string DescCdc { get; set; }

        [JsonProperty("TPCODREP")]
        public string CodRep { get; set; }

        [JsonProperty("TPDESREP")]
        public string DescRep { get; set; }

        [JsonProperty("TPCODFIL")]
        public string CodFil { get; set; }

        [JsonProperty("TPDESFIL")]
        public string DescFil { get; set; }

        [JsonProperty("TPCODTEAM")]
        public string CodTeam { get; set; }

        [JsonProperty("TPDESTEAM")]
        public string DescTeam { get; set; }

        [JsonProperty("TPARTICO")]
        public string TpArtico { get; set; }

        [JsonProperty("TPDESARTICO")]
        public string DescArtico { get; set; }

        [JsonProperty("TPCOD_K4")]
        public string TpCod_K4 { get; set; }

        [JsonProperty("TPDESCOD_K4")]
        public string Desc_K4 { get; set; }

        [JsonProperty("TPCOD_K5")]
        public string TpCod_K5 { get; set; }

        [JsonProperty("TPDESCOD_K5")]
        public string Desc_K5 { get; set; }

        [JsonProperty("IDCLIENT")]
        public string IdClient { get; set; }

        [JsonProperty("TPDESCLIENT")]
        public string DescClient { get; set; }
    }

    public class GTLActivities : HRJsonObject
    {
        [JsonProperty("activities")]
        public List<GTLLastActivity> Activities { get; set; }
    }
}
