/*
 * Bridges server and notifier events to the local database and configuration store, across three
 * areas: time-and-attendance data, GTL and HM3. StartListening attaches static handlers to events
 * raised by ZTTransactionsManager and MessagesEventNotifiers, and StopListening detaches them.
 * Pushed attendance data is written directly. GTL and HM3 table requests name a table as a string;
 * the handler fetches it through a web-service wrapper, checks the returned status, and stores the
 * result. Buffered GTL and HM3 transactions are sent only when the matching web application is
 * registered in ApplicationInfoDictionary. All state lives in those external stores; the class
 * itself holds no fields.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using IxmeTia.Interfaces.GTL.Classes;
using IxmeTia.Interfaces.TandA.ClassDBWrappers;
using ZTConfiguration;
using ZTTransactions;
using ZTTransactions.Messages;
using ZTUtilities.Logging;
using ZTUtilities.VersioningControl;
using ZTUtilities.WebServiceHandling;
using IxmeTia.Interfaces.HM3.ClassDBWrappers;
using IxmeTia.Interfaces.HM3.Classes;
using ZTUtilities;
using ZTTransactions.Classes;
using IxmeTia.Interfaces.GTL.ClassDBWrappers;

namespace IxmeTia
{
    /// <summary>
    /// Holds only static members, so the handlers are shared process-wide and cannot be told apart
    /// per instance.
    /// </summary>
    public class MessagesReceiver
    {
        /// <summary>
        /// Every call adds one more subscription to each event, so calling it twice makes each
        /// handler run twice per event until StopListening has been called twice.
        /// </summary>
        public static void StartListening()
        {
            // Attendance data from the server arrives here; the other six subscriptions answer
            // requests raised through MessagesEventNotifiers.
            ZTTransactionsManager.AsyncDataReceivedFromServer += new ZTTransactionsManager.AsyncDataReceivedEventHandler(ZTTransactionsManager_AsyncDataReceivedFromServer);
            MessagesEventNotifiers.NotifyChanged += new MessagesEventNotifiers.PendingNotifyListDownload(MessagesEventNotifiers_NotifyChanged);
            MessagesEventNotifiers.GTLDownloadTableNotify += new MessagesEventNotifiers.GTLDownloadTable(MessagesEventNotifiers_GTLDownloadTableNotify);
            MessagesEventNotifiers.SendBufferedGTLTransactions += new MessagesEventNotifiers.GTLTransactionSendEvent(MessagesEventNotifiers_SendBufferedGTLTransactions);
            MessagesEventNotifiers.HM3DownloadTableNotify += MessagesEventNotifiers_HM3DownloadTableNotify;
            MessagesEventNotifiers.CleanBufferedTransactions += MessagesEventNotifiers_CleanBufferedTransactions;
            MessagesEventNotifiers.SendBufferedHM3Transactions += MessagesEventNotifiers_SendBufferedHM3Transactions;
        }

        /// <summary>
        /// Removal works with freshly built delegates because C# delegate equality compares the
        /// target and method, not the instance. Each call removes one matching subscription per
        /// event.
        /// </summary>
        public static void StopListening()
        {
            MessagesEventNotifiers.NotifyChanged -= new MessagesEventNotifiers.PendingNotifyListDownload(MessagesEventNotifiers_NotifyChanged);
            MessagesEventNotifiers.GTLDownloadTableNotify -= new MessagesEventNotifiers.GTLDownloadTable(MessagesEventNotifiers_GTLDownloadTableNotify);
            ZTTransactionsManager.AsyncDataReceivedFromServer -= new ZTTransactionsManager.AsyncDataReceivedEventHandler(ZTTransactionsManager_AsyncDataReceivedFromServer);
            MessagesEventNotifiers.SendBufferedGTLTransactions -= new MessagesEventNotifiers.GTLTransactionSendEvent(MessagesEventNotifiers_SendBufferedGTLTransactions);
            MessagesEventNotifiers.HM3DownloadTableNotify -= MessagesEventNotifiers_HM3DownloadTableNotify;
            MessagesEventNotifiers.CleanBufferedTransactions -= MessagesEventNotifiers_CleanBufferedTransactions;
            MessagesEventNotifiers.SendBufferedHM3Transactions -= MessagesEventNotifiers_SendBufferedHM3Transactions;
        }

        #region TandA

        /// <summary>
        /// Each collection in the event args is optional; a null collection is skipped and its
        /// table is left untouched. The flag passed to each Insert is the negation of
        /// IsIncremental, so a full payload passes true, the value the GTL and HM3 handlers pass
        /// for their whole-table downloads.
        /// </summary>
        private static void ZTTransactionsManager_AsyncDataReceivedFromServer(object sender, AsyncDataReceivedEventArgs e)
        {
            if (e.Subjects != null)
            {
                SubjectDbWrapper.Insert(e.Subjects, !e.IsIncremental);
            }
            if (e.Badges != null)
            {
                BadgeDbWrapper.Insert(e.Badges, !e.IsIncremental);
            }
            if (e.WhiteListedBadges != null)
            {
                WhiteListedBadgeDbWrapper.Insert(e.WhiteListedBadges, !e.IsIncremental);
            }
            if (e.Reasons != null)
            {
                ReasonsDbWrapper.Insert(e.Reasons, !e.IsIncremental);
            }
            if (e.Alarms != null)
            {
                AlarmsDbWrapper.Insert(e.Alarms, !e.IsIncremental);
                // Runs after the insert so the scheduler is rebuilt from the alarms just stored;
                // reversing the order would load the previous set.
                AlarmsDbWrapper.LoadAlarmsInCrontab();
            }
            if (e.Holidays != null)
            {
                HolidaysDbWrapper.Insert(e.Holidays, !e.IsIncremental);
                // Holidays are reloaded into the scheduler for the same reason, only after the new
                // rows are written.
                HolidaysDbWrapper.LoadToCrontab();
            }
        }

        /// <summary>
        /// Returns a status instead of throwing, so the notifier gets a result code from every
        /// call.
        /// </summary>
        private static StatusValues MessagesEventNotifiers_NotifyChanged(List<PendingNotification> notifies)
        {
            try
            {
                // The whole list goes in one call, with the same true flag used by the full-table
                // inserts elsewhere in this class.
                PendingNotificationsDbWrapper.Insert(notifies, true);
                return StatusValues.Ok;
            }
            catch (Exception ex)
            {
                // A database exception is logged here and reported as DatabaseFault, which the
                // caller can tell apart from other failure statuses.
                LogWriter.WriteLogEntryUnexpectedException(ex, "error saving pending notifies");
                return StatusValues.DatabaseFault;
            }
        }
        #endregion

        #region GTL

        /// <summary>
        /// The table name picks one branch that downloads and stores that table. An unknown name
        /// returns InvalidRequest. Any exception becomes ServerError and is not logged.
        /// </summary>
        private static StatusValues MessagesEventNotifiers_GTLDownloadTableNotify(string table)
        {
            try
            {
                switch (table)
                {
                    case "CONFIGURATIONS":
                        var gtlConfigurationResponse = GTLConfiguration.GetConfiguration();
                        // For a ServerError with this specific error code, the GTL mode is set to
                        // Study before the failure check below. That write persists even though
                        // the method then returns the error status.
                        if (gtlConfigurationResponse.Status == StatusValues.ServerError && gtlConfigurationResponse.ErrorCode == 1)
                            Configuration.SetParameterValue(SectionDef.GTLSection, ParamDef.GTLMode, ZTConfiguration.Mode.Study, Configuration.EditSources.Interactive);
                        // Any status ranked above Ok counts as failure and is handed back
                        // unchanged. Nothing below it runs, so no configuration is written on a
                        // failed download.
                        if (gtlConfigurationResponse.Status > StatusValues.Ok)
                            return gtlConfigurationResponse.Status;
                        var gtlConfigurationGeneral = gtlConfigurationResponse.DataContent;
                        //Salvo la configurazione generale
                        Configuration.SetParameterValue(SectionDef.GTLSection, ParamDef.GTLMode, gtlConfigurationGeneral.Mode, Configuration.EditSources.Interactive);
                        Configuration.SetParameterValue(SectionDef.GTLSection, ParamDef.GTLFlagAbbinate, gtlConfigurationGeneral.FlagAbbinate, Configuration.EditSources.Interactive);
                        Configuration.SetParameterValue(SectionDef.GTLSection, ParamDef.GTLFlagQtWorked, gtlConfigurationGeneral.FlagQtWorked, Configuration.EditSources.Interactive);
                        Configuration.SetParameterValue(SectionDef.GTLSection, ParamDef.GTLFlagQtDiscarded, gtlConfigurationGeneral.FlagQtDiscarded, Configuration.EditSources.Interactive);
                        Configuration.SetParameterValue(SectionDef.GTLSection, ParamDef.GTLViewMode, gtlConfigurationGeneral.ViewMode, Configuration.EditSources.Interactive);
                        Configuration.SetParameterValue(SectionDef.GTLSection, ParamDef.GTLMaxRows, gtlConfigurationGeneral.MaxRows, Configuration.EditSources.Interactive);
                        Configuration.SetParameterValue(SectionDef.GTLSection, ParamDef.GTLFlagCompanySearchMode, gtlConfigurationGeneral.SearchMode, Configuration.EditSources.Interactive);

                        // Allowed operations are stored before the configuration list, and both
                        // use the true flag.
                        GTLAllowedOperationDbWrapper.Insert(gtlConfigurationGeneral.AllowedOperations,true);

                        // The response nests configurations in groups. They are flattened into one
                        // list so a single insert stores them all.
                        var configurationList = new List<GTLConfiguration>();
                        foreach (GTLGeneralConfiguration.GTLConfigurationList gtlConfiguration in gtlConfigurationGeneral.Configurations)
                            configurationList.AddRange(gtlConfiguration.GTLConfigurations);
                        GTLConfigurationDbWrapper.Insert(configurationList, true);
                        return StatusValues.Ok;
                    case "EMPLOYEES":
                        var gtlEmployeeResponse = GTLEmployee.GetAllEmployees();
                        if (gtlEmployeeResponse.Status > StatusValues.Ok)
                            return gtlEmployeeResponse.Status;
                        // The query below collapses rows that share the four ids into one
                        // Employee, so no key is repeated. For each key, the earliest Date becomes
                        // DateAssumption and the latest becomes DateLayOff. Example: three rows
                        // for one key with dates D1 < D2 < D3 give assumption D1 and layoff D3. A
                        // key with a single row gets the same date for both.
                        var gtlEmployee = gtlEmployeeResponse.DataContent;
                        //with group by for recreating no duplicated PK
                        var employees = from gtlEmp in gtlEmployee
                                        group gtlEmp by new { gtlEmp.IdSubcomp, gtlEmp.IdSubject, gtlEmp.IdCompany, gtlEmp.IdEmploy } into grouped
                                        select new Employee { IdSubcomp = grouped.Key.IdSubcomp, IdSubject = grouped.Key.IdSubject, IdCompany = grouped.Key.IdCompany, IdEmploy = grouped.Key.IdEmploy, DateAssumption = grouped.Min(e => e.Date), DateLayOff = grouped.Max(e => e.Date) };
                        EmployeesDbWrapper.Insert(employees, WebApp.GTL, true);
                        return StatusValues.Ok;
                    case "ENTITY_ATTRIBUTIONS":
                        var gtlEntityAttributionsResponse = GTLEntityAttribution.GetAllEntityAttributions();
                        if (gtlEntityAttributionsResponse.Status > StatusValues.Ok)
                            return gtlEntityAttributionsResponse.Status;
                        // Logs the row count before the insert, so the log shows how much work
                        // began even if the insert throws.
                        var logEntityAttributionString = string.Format("Entity Attributions: {0} rows to be processed", gtlEntityAttributionsResponse.DataContent.Count);
                        LogWriter.WriteLogEntry(logEntityAttributionString, LogLevel.Detailed);
                        var entityAttributions = gtlEntityAttributionsResponse.DataContent;
                        GTLEntityAttributionDbWrapper.Insert(entityAttributions, true);
                        LogWriter.WriteLogEntry("Entity Attributions: end of job", LogLevel.Detailed);
                        return StatusValues.Ok;
                    case "ENTITY_RELATIONS":
                        var gtlEntityRelationsResponse = GTLEntityRelation.GetAllEntityRelations();
                        if (gtlEntityRelationsResponse.Status > StatusValues.Ok)
                            return gtlEntityRelationsResponse.Status;
                        // Sums the nested relation counts across companies only for the log.
                        // Example: two companies with 3 and 5 relations log "2 companies 8 total
                        // rows".
                        int rows = 0;
                        for (int i = 0; i < gtlEntityRelationsResponse.DataContent.EntityRelations.Count; i++)
                            rows += gtlEntityRelationsResponse.DataContent.EntityRelations[i].EntityRelations.Count;
                        var logEntityRelationString = string.Format("Entity Relations: {0} companies {1} total rows to be processed", gtlEntityRelationsResponse.DataContent.EntityRelations.Count, rows);
                        LogWriter.WriteLogEntry(logEntityRelationString, LogLevel.Detailed);
                        // Each entry carries one company relation and a list of entity relations;
                        // they are split into two lists so each table gets a single insert.
                        var entities = new List<GTLEntityRelation>();
                        var companyRelations = new List<GTLCompanyTpRelation>();
                        foreach (var entityRelationList in gtlEntityRelationsResponse.DataContent.EntityRelations)
                        {
                            companyRelations.Add(entityRelationList.CompanyTpRelation);
                            entities.AddRange(entityRelationList.EntityRelations);
                        }
                        // Company relations are inserted before entity relations.
                        GTLCompanyRelationsDbWrapper.Insert(companyRelations, true);
                        GTLEntityRelationDbWrapper.Insert(entities, true);
                        LogWriter.WriteLogEntry("Entity Relations: end of job", LogLevel.Detailed);
                        return StatusValues.Ok;
                    default:
                        return StatusValues.InvalidRequest;
                }
            }
            catch (Exception)
            {
                // Swallows the exception without logging. A thrown fault and a ServerError
                // returned by a download reach the caller as the same status.
                return StatusValues.ServerError;
            }
        }

        /// <summary>
        /// Returns a response rather than a bare status, so the notifier also receives an integer
        /// payload and a message.
        /// </summary>
        private static ZTWBSResponse<int> MessagesEventNotifiers_SendBufferedGTLTransactions()
        {
            // Without a registered GTL web application nothing is sent, and the count returned is
            // 0.
            if (!ApplicationInfoDictionary.ExistsWebApp(WebApp.GTL))
                return new ZTWBSResponse<int>(StatusValues.InvalidRequest, 0, "GTL webapp not available");

            int portalMode = 0;
            // The normalized version is compared as a string, so the digits order it. Example:
            // "060400" compares at or above "060302", which selects portalMode 1, while "060200"
            // keeps 0.
            if (ApplicationInfoDictionary.GetApplicationInfo(WebApp.GTL).NormalizedVersion.CompareTo("060302") >= 0)
                portalMode = 1;

            return GTLTransaction.SendAllBufferedTransactions(portalMode);
        }

        /// <summary>
        /// Delegates the cleanup of old buffered GTL transactions to GTLTransaction and returns its
        /// status unchanged.
        /// </summary>
        private static StatusValues MessagesEventNotifiers_CleanBufferedTransactions()
        {
            return GTLTransaction.CleanOldTrasactions();
        }

        #endregion

        #region HM3
        /// <summary>
        /// Dispatches on the full request text, not a short table name. As in the GTL handler, an
        /// unknown request returns InvalidRequest and any exception becomes ServerError.
        /// </summary>
        private static StatusValues MessagesEventNotifiers_HM3DownloadTableNotify(string table)
        {
            try
            {
                switch (table)
                {
                    case "run HM3 configuration download": //Download configuration & canteens
                        var configurationResponse = HM3Configuration.GetConfiguration();
                        // For a ServerError with either of these two error codes, the service type
                        // is set to Standard before the failure check. That write remains after
                        // the method returns the error.
                        if (configurationResponse.Status == StatusValues.ServerError && (configurationResponse.ErrorCode == 2131 || configurationResponse.ErrorCode == 2132))
                            Configuration.SetParameterValue(SectionDef.APP_RUNNING_SETTINGS, ParamDef.HM3_SERVICE_TYPE, HM3ServiceType.Standard, Configuration.EditSources.Interactive);
                        if (configurationResponse.Status > StatusValues.Ok)
                            return configurationResponse.Status;
                        // The service type from the server overwrites any value set above, but
                        // only after a successful response.
                        var configuration = configurationResponse.DataContent;
                        //Salvo la configurazione generale
                        Configuration.SetParameterValue(SectionDef.APP_RUNNING_SETTINGS, ParamDef.HM3_SERVICE_TYPE, configuration.ServiceType, Configuration.EditSources.Interactive);

                        /*canteen list*/
                        configuration.CanteensList.Insert(0,new HM3Canteen() {
                            Code = configuration.CanteenCode,
                            Description = configuration.CanteenDesc,
                            IsDefault = true
                        });
                        // The list stored here has the configuration's own canteen at index 0
                        // flagged IsDefault. That flag is what GetDefaultCanteen uses later for
                        // the delivery download. The insert changes the response's own list in
                        // place.
                        HM3CanteenDbWrapper.Insert(configuration.CanteensList, true);
                        /*time intervals*/
                        HM3TimeIntervalDbWrapper.Insert(configuration.TimeTable, true);

                        // The remaining flags are written after the canteens and time intervals
                        // are stored. An exception in those inserts leaves these settings with
                        // their previous values.
                        Configuration.SetParameterValue(SectionDef.APP_RUNNING_SETTINGS, ParamDef.HM3_ALLOW_CONSUMPTION_MODIFICATION, configuration.AllowConsuptionModification, Configuration.EditSources.Interactive);
                        Configuration.SetParameterValue(SectionDef.APP_RUNNING_SETTINGS, ParamDef.HM3_ALLOW_REPRINT_CONSUMPTION, configuration.AllowReprintConsuption, Configuration.EditSources.Interactive);
                        Configuration.SetParameterValue(SectionDef.APP_RUNNING_SETTINGS, ParamDef.HM3_OPEN_MENU_ON_MISSING_SERVICETYPE, configuration.OpenOnMissingMenu, Configuration.EditSources.Interactive);
                        Configuration.SetParameterValue(SectionDef.APP_RUNNING_SETTINGS, ParamDef.HM3_ALLOW_DELETE_RESERVATION, configuration.AllowDeleteReservation, Configuration.EditSources.Interactive);
                        Configuration.SetParameterValue(SectionDef.APP_RUNNING_SETTINGS, ParamDef.HM3_ALLOW_MUTLIPLE_QUANTITY, configuration.AllowMultipleQuantity, Configuration.EditSources.Interactive);
                        Configuration.SetParameterValue(SectionDef.APP_RUNNING_SETTINGS, ParamDef.HM3_SHOW_PRICES, configuration.ShowPrices, Configuration.EditSources.Interactive);

                        Configuration.SetParameterValue(SectionDef.APP_RUNNING_SETTINGS, ParamDef.HM3_ID_FAKE_DISH, configuration.IdFakeDish, Configuration.EditSources.Interactive);
                        Configuration.SetParameterValue(SectionDef.APP_RUNNING_SETTINGS, ParamDef.HM3_CHECK_MEAL_BEFORE_UNIQUE_MENU, configuration.CheckConsumeBeforeUniqueMenu, Configuration.EditSources.Interactive);
                        Configuration.SetParameterValue(SectionDef.APP_RUNNING_SETTINGS, ParamDef.HM3_ACCUMULATION_MODE, configuration.AccumulationMode, Configuration.EditSources.Interactive);
                        Configuration.SetParameterValue(SectionDef.APP_RUNNING_SETTINGS, ParamDef.HM3_COMPRESSED_VIEW, configuration.CompressedView, Configuration.EditSources.Interactive);
                        Configuration.SetParameterValue(SectionDef.APP_RUNNING_SETTINGS, ParamDef.HM3_SHOW_MONTHLY_COST, configuration.ShowMonthlyCost, Configuration.EditSources.Interactive);
                        return StatusValues.Ok;
                    // Needs the default canteen stored by the configuration download; without one
                    // it returns DatabaseFault before any network call.
                    case "run HM3 delivery data download":
                        var canteen = HM3CanteenDbWrapper.GetDefaultCanteen();
                        if (canteen == null)
                            return StatusValues.DatabaseFault;

                        var language = Configuration.GetValue(SectionDef.APP_LANGUAGES, ParamDef.BASELANG);

                        // Today's local date keys every call below, so a run near midnight
                        // downloads data for whichever day the clock showed at this moment.
                        var dateToDownload = DateTime.Today;

                        //Prima setto a zero il task del giorno
                        HM3DownloadDAO.ResetDownload(dateToDownload, canteen);

                        // Details, reservations, menus and dishes are fetched and stored in that
                        // order. The first failed status returns at once, and the remaining steps
                        // are skipped.
                        var reservationDetailResponse = HM3ReservationDetail.GetReservationDetails(language, canteen, dateToDownload);
                        if (reservationDetailResponse.Status > StatusValues.Ok)
                            return reservationDetailResponse.Status;
                        HM3ReservationDetailDAO.WebServiceDownload(dateToDownload, reservationDetailResponse.DataContent.TransactionList);

                        var reservationResponse = HM3Reservation.GetReservations(language, canteen, dateToDownload);
                        if (reservationResponse.Status > StatusValues.Ok)
                            return reservationResponse.Status;
                        HM3ReservationDAO.WebServiceDownload(dateToDownload, canteen.Code, reservationResponse.DataContent);

                        var reservationMenuResponse = HM3ReservationMenu.GetReservationMenus(language, canteen, dateToDownload);
                        if (reservationMenuResponse.Status > StatusValues.Ok)
                            return reservationMenuResponse.Status;
                        HM3ReservationMenuDAO.WebServiceDownload(dateToDownload, reservationMenuResponse.DataContent);

                        var reservationDishResponse = HM3ReservationDish.GetReservationDishes(language, canteen, dateToDownload);
                        if (reservationDishResponse.Status > StatusValues.Ok)
                            return reservationDishResponse.Status;
                        HM3ReservationDishDAO.WebServiceDownload(dateToDownload, reservationDishResponse.DataContent);

                        // The day is marked as downloaded only after all four steps succeed. After
                        // an early return it stays in the reset state set earlier, which separates
                        // complete downloads from partial ones.
                        HM3DownloadDAO.SetDownload(dateToDownload, canteen);

                        // Written at Debug level with the canteen description and an ISO-style
                        // date, for example "2024-05-31" style formatting from the yyyy-MM-dd
                        // pattern.
                        LogWriter.WriteLogEntry(table + " completed for canteen \"" + canteen.Description + "\" date " + dateToDownload.ToString("yyyy-MM-dd"), LogLevel.Debug);

                        return StatusValues.Ok;
                    default:
                        return StatusValues.InvalidRequest;
                }

            }
            catch (Exception)
            {
                // As in the GTL handler, the exception is dropped and only ServerError is
                // reported.
                return StatusValues.ServerError;
            }
        }

        /// <summary>
        /// Sending is delegated to HM3Delivery, whose response is returned unchanged.
        /// </summary>
        private static ZTWBSResponse<int> MessagesEventNotifiers_SendBufferedHM3Transactions()
        {
            // Either the HM3 or the TM3 web application is enough to send. Only when neither is
            // registered does the method return InvalidRequest with a count of 0.
            if (!ApplicationInfoDictionary.ExistsWebApp(WebApp.HM3) && !ApplicationInfoDictionary.ExistsWebApp(WebApp.TM3))
                return new ZTWBSResponse<int>(StatusValues.InvalidRequest, 0, "HM3/TM3 webapp not available");

            return HM3Delivery.SendAllBufferedTransactions();
        }
        #endregion
    }
}
