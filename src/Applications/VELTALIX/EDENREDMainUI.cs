/*
 * Runs one card-service screen: when a card is presented, it reads the card files, asks a remote
 * service what to change, writes those changes, and reports the results back. OnLoad subscribes to
 * the badge reader events and Close unsubscribes. BadgeReaders_RecordReceived then reads files
 * 0x0011, 0x0013, 0x0601, 0x0015 and 0x0602, calls the validation web service, writes parameters
 * into 0x0601 and carnet records into 0x0602, and sends per-item results through the feedback web
 * service. The fdc_ fields carry working counters from that handler into UpdateCardCounters, which
 * writes them back to 0x0013 and 0x0601. UpdateStatus turns each stage into label text, colours
 * and button visibility.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTTransactions.Classes;
using IxmeTia.HostApplication;
using System.Linq;
using IxmeTia.Interfaces.Edenred.Classes;
using ZTUtilities;
using ZTConfiguration;
using CommonUtilities.SmartCard;
using IxmeTia.Interfaces.Edenred.Operations;
using CommonUtilities.OS;
using CommonUtilities.BSP;
using IxmeTia.BadgeReader;
using ZTUtilities.Logging;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Applications.VELTALIX
{
    /// <summary>
    /// Screen shown after a user has logged in with a card. The SmartCard field holds the card
    /// object shared by every step and by the two windows opened from the buttons.
    /// </summary>
    public class EDENREDMainUI : HRAppWindow
    {
        /// <summary>
        /// Keep RUNNING as the last member: UpdateStatus hides both buttons with a "status &lt;=
        /// PROCESSED_ERROR" test, so any value after PROCESSED_ERROR counts as busy.
        /// </summary>
        private enum WINDOW_STATUS
        {
            IDLE,
            PROCESSED_OK,
            PROCESSED_ERROR,
	        RUNNING
        }

        #region dichiarazioni
        /// <summary>
        /// Supplied by the four-argument constructor and replaced on each card read. UpdateStatus,
        /// MessaggioRicaricaEffettuata and the log helpers all read it, so it must be set before
        /// the window loads.
        /// </summary>
        SmartCard_EDENRED SmartCard;
        #endregion

        #region funzioni di utilità generale

        /// <summary>
        /// Only builds the controls. SmartCard stays unset.
        /// </summary>
        public EDENREDMainUI()

            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The card object passed in is the one read at login, so the first IDLE status can already
        /// report loaded data and show the buttons.
        /// </summary>
        public EDENREDMainUI(string language, HRUser user, HRAppData appData, SmartCard_EDENRED smartcard)
            : base(language, user, appData)
        {
            // richiama il designer
            InitializeComponent();

            //HEADER
            this.btnHeaderSx.Visible = true;
            this.btnHeaderSx.Image = ZTStoredImage.IMG_MenuBack35;
            // The left header button reuses the back handler, which InitializeComponent also
            // attaches to btnHeaderDx2. Both buttons return to the main menu.
            this.btnHeaderSx.Click += new System.EventHandler(this.btnHeaderDx2_Click);
            this.lblWindowTitle.Visible = true;
            this.SmartCard = smartcard;
        }

        /// <summary>
        /// Runs after the base translation so the title and both button captions come from this
        /// application's own string keys.
        /// </summary>
        public override void Translate()
        {
            base.Translate();
            this.lblWindowTitle.Text = GetApplicationStringLocalized("applicationTitle", "EDENRED");
            this.btnStoricoPagamenti.Text = GetApplicationStringLocalized("paymentHistory", "Payment history");
            this.btnSaldoCarnet.Text = GetApplicationStringLocalized("carnetBalance", "Carnet balance");
        }

        /// <summary>
        /// Builds the green success line shown under the notification. Returns an empty string when
        /// no carnet was written during the last update, which clears the line. With
        /// fdc_CarnetCharged = 3 and the default texts it yields "CARD RECHARGED !" and "3 new
        /// carnets uploaded." on two lines.
        /// </summary>
        string MessaggioRicaricaEffettuata()
        {
            if (SmartCard.fdc_CarnetCharged <= 0)
            {
                return string.Empty;
            }
            return GetApplicationStringLocalized("carnetChargedMsg1", "CARD RECHARGED !") + "\n" + GetApplicationStringLocalized("carnetChargedMsg2", "<1> new carnets uploaded.").Replace("<1>", SmartCard.fdc_CarnetCharged.ToString());
        }

        /// <summary>
        /// Central UI state switch. Each case sets the notification text and the coloured second
        /// line. Afterwards the two buttons are shown only when no operation is running, the card
        /// is a real card, and the matching file (0x0015 for history, 0x0602 for carnets) was read
        /// successfully.
        /// </summary>
        void UpdateStatus(WINDOW_STATUS status, string ExtraNotifyMessage, string ErrorMessage)
        {
            switch (status)
            {
                case WINDOW_STATUS.IDLE:
                    //prampt lettura carta com'è adesso
                    lblNotifications.Text =
                        SmartCard.IsRealCard
                        ? GetApplicationStringLocalized("msg_notify_IDLE_present", "Card information already loaded.\nYou may approach your integrated services card again to refresh information data.")
                        : GetApplicationStringLocalized("msg_notify_IDLE_empty", "Please approach your integrated services card to the reader area.");
                    // Green line: it either reports carnets loaded by the last update or is empty.
                    lblErrors.HexForeColor = "#60-A9-17";
                    lblErrors.Text = MessaggioRicaricaEffettuata();
                    break;
                case WINDOW_STATUS.PROCESSED_OK:
                    //prampt lettura carta com'è adesso
                    lblNotifications.Text = GetApplicationStringLocalized("msg_notify_PROCESSED_OK", "Operation completed.\nRemove your integrated services card from the reader area."); ;
                    lblErrors.HexForeColor = "#60-A9-17";
                    lblErrors.Text = MessaggioRicaricaEffettuata();
                    break;
                case WINDOW_STATUS.PROCESSED_ERROR:
                    //prampt lettura carta com'è adesso
                    lblNotifications.Text = GetApplicationStringLocalized("msg_notify_PROCESSED_ERROR", "Error during card operations.\nYou may approach your integrated services card again to retry.");
                    // Red line carrying the caller's error text. ExtraNotifyMessage is ignored in
                    // this state.
                    lblErrors.HexForeColor = "#E5-14-00";
                    lblErrors.Text = ErrorMessage;
                    break;
                case WINDOW_STATUS.RUNNING:
                    lblNotifications.Text = GetApplicationStringLocalized("msg_notify_RUNNING_1", "Operation in progress...") + "\n" + ExtraNotifyMessage;
                    // Amber warning shown for the whole time card and web operations are in
                    // progress.
                    lblErrors.HexForeColor = "#F0-A3-0A";
                    lblErrors.Text = GetApplicationStringLocalized("msg_notify_RUNNING_2", "WARNING: please keep your integrated services card on the reader area until completed");
                    break;
            }
            btnStoricoPagamenti.Visible = status <= WINDOW_STATUS.PROCESSED_ERROR && SmartCard.IsRealCard && SmartCard.F0015_OK;
            btnSaldoCarnet.Visible = status <= WINDOW_STATUS.PROCESSED_ERROR && SmartCard.IsRealCard && SmartCard.F0602_OK;
            // Processes pending window messages so the new texts are painted while the caller
            // continues its long sequence of card and web calls.
            Application.DoEvents();
        }

        /// <summary>
        /// Shortcut for the IDLE and PROCESSED_OK states, which need no extra texts.
        /// </summary>
        void UpdateStatus(WINDOW_STATUS status)
        {
            UpdateStatus(status, string.Empty, string.Empty);
        }

        /// <summary>
        /// Shows a RUNNING screen whose second notification line names the current step, for
        /// example "PAYMENT HISTORY".
        /// </summary>
        void UpdateStatus_WorkInProgress(string ExtraNotifyMessage)
        {
            UpdateStatus(WINDOW_STATUS.RUNNING, ExtraNotifyMessage, string.Empty);
        }

        /// <summary>
        /// Ends an operation with the red error line. Used for every failure path of the record
        /// handler.
        /// </summary>
        void UpdateStatus_ErrorResult(string ErrorMessage)
        {
            UpdateStatus(WINDOW_STATUS.PROCESSED_ERROR, string.Empty, ErrorMessage);
        }

        /// <summary>
        /// Handlers are attached before base.OnLoad, so a card presented as the window appears is
        /// still handled. The error line is then cleared and the IDLE prompt shown.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            BadgeReaders.RecordReceived += new BadgeReaders.BadgeRecordEventHandler(this.BadgeReaders_RecordReceived);
            BadgeReaders.ErrorReceived += new BadgeReaders.BadgeErrorEventHandler(this.BadgeReaders_ErrorReceived);
            base.OnLoad(e);

            lblErrors.Text = string.Empty;
            UpdateStatus(WINDOW_STATUS.IDLE);
        }

        /// <summary>
        /// Removing with new delegate instances works because delegate equality compares target and
        /// method. Without this the static reader events would keep calling into a closed window.
        /// </summary>
        public override void Close()
        {
            BadgeReaders.RecordReceived -= new BadgeReaders.BadgeRecordEventHandler(this.BadgeReaders_RecordReceived);
            BadgeReaders.ErrorReceived -= new BadgeReaders.BadgeErrorEventHandler(this.BadgeReaders_ErrorReceived);
            base.Close();
        }

        #endregion

        #region handler eventi windows

        // header: torna al menu principale
        void btnHeaderDx2_Click(object sender, System.EventArgs e)
        {
            // Returns to the main menu. Wired to both header buttons.
            this.RequestNewMainMenuWindow();
        }

        private void btnStoricoPagamenti_Click(object sender, EventArgs e)
        {
            // Opens the history window on the same card object, so it sees the data read here
            // without reading the card again.
            RequestNewHRAppWindow(typeof(VELTALIXPaymentHistoryUI), this._language, SmartCard);
        }

        private void btnSaldoCarnet_Click(object sender, EventArgs e)
        {
            // Opens the carnet balance window on the same card object. After an update that
            // charged carnets, 0x0602 has just been re-read.
            RequestNewHRAppWindow(typeof(EDENREDCarnetBalanceUI), this._language, SmartCard);
        }
        #endregion

        #region handers eventi BadgeReaders
        /// <summary>
        /// Shows a reader error and plays the beep type configured for badge reader challenges.
        /// </summary>
        void BadgeReaders_ErrorReceived(BadgeErrorEventArgs e)
        {
            try
            {
                lblErrors.Text = e.ErrorMessage;
                Sounds.SystemBeep((BeepType)Configuration.GetValueAsEnum(SectionDef.APP_BADGEREADER, ParamDef.APP_BADGEREADER_BEEP_CHALLENGE, typeof(BeepType)));
            }
            catch (ObjectDisposedException ex)
            {
                // ObjectDisposedException can arrive when the event fires on a window that is
                // already disposed. It is only logged so the reader callback does not fail.
                LogWriter.WriteLogEntrySilentException(ex);
            }
        }

        /// <summary>
        /// Prefixes every card-update log line with the card circuit and number, so each write can
        /// be traced to one card. For circuit A and number 123 a message M becomes "EDENRED: CARD A
        /// 123 M".
        /// </summary>
        private void LogCardUpdateEvent(string msg, LogLevel lev)
        {
            string fdc_LogHeadder = string.Format("EDENRED: CARD {0} {1} ", SmartCard.F0011_CardCircuit, SmartCard.F0011_CardNumber);
            LogWriter.WriteLogEntry(fdc_LogHeadder + msg, lev);
        }
        /// <summary>
        /// Information-level shortcut used for each successful parameter or carnet write.
        /// </summary>
        private void LogCardUpdateEvent(string msg)
        {
            LogCardUpdateEvent(msg, LogLevel.LOG_INFORMATION);
        }

        /// <summary>
        /// generalmente scrivemo il file 0x0013 (Accredito e addebito passaggi) e il file 0x0601 (Parametri di lettura e funzionamento)
        /// in questi due file ci sono il contatore progressivo dello stato carta ed ove opportuno delle liste 
        /// queste variabili sono modificate di volta in volta nei vari aggiornamenti delle liste, perciò la funzione di aggiornamento
        /// è richiamata solo alla fine delle operazioni di riscrittura
        /// </summary>
        APDUResponse UpdateCardCounters()
        {
            // Writes only what changed since the last successful write, comparing each working
            // counter with its _prev copy. The first failing APDU is logged and returned at once,
            // leaving later fields unwritten.
            APDUResponse APDURes;
            string ContentString;
            ushort Address;
            byte[] ContentToWrite;

            //scrivo il tipo di operatore autorizzato ad accedere alla carta
            if (fdc_F0013_ProgressiveCounter != fdc_F0013_ProgressiveCounter_prev)
            {
                // Files must be opened (selected) before UpdateFile. Offsets are relative to the
                // file opened last.
                APDURes = SmartCard.OpenF0013();
                if (APDURes.Result != APDU_RESULT.NO_ERROR)
                {
                    LogWriter.WriteLogEntryAPDUResponse(APDURes);
                    return APDURes;
                }

                // The record is 36 ASCII characters written from offset 0: an 8-digit counter, a
                // 12-digit yyyyMMddHHmm update time, a literal 0, a 9-digit TID from configuration
                // and a 6-digit application version. A counter of 42 starts the record with
                // "00000042". A value wider than its field is printed in full and lengthens the
                // record.
                ContentString = string.Format("{0:00000000}{1:yyyyMMddHHmm}0{2:000000000}{3:000000}",
                    fdc_F0013_ProgressiveCounter,
                    SmartCard.fdc_UpdateTimestamp,
                    Configuration.GetValueAsInt(SectionDef.APP_SMARTCARD_EDENRED, ParamDef.APP_SMARTCARD_EDENRED_UPDATER_TID),
                    ZTUtilities.VersioningControl.AssemblyInformation.MainApplicationVersionNumeric);
                ContentToWrite = Encoding.ASCII.GetBytes(ContentString);
                APDURes = SmartCard.UpdateFile(0, ContentToWrite);
                if (APDURes.Result != APDU_RESULT.NO_ERROR)
                {
                    LogWriter.WriteLogEntryAPDUResponse(APDURes);
                    return APDURes;
                }
                // The previous value is recorded only after a successful write, so a failed write
                // is attempted again on the next call.
                fdc_F0013_ProgressiveCounter_prev = fdc_F0013_ProgressiveCounter;
            }

            //Aggiorno il contatore progressivo della carta
            bool fdc_CardRecharged_cur = SmartCard.fdc_CarnetCharged > 0;

            // Opens 0x0601 once and then updates only the fields that need it. The PRO and DTR
            // offsets come from the first element of their F0601Parameters_Coordinates entries.
            if (fdc_F0601_ProgressiveCounter != fdc_F0601_ProgressiveCounter_prev
                || fdc_CardRecharged_cur != fdc_CardRecharged_prev)
            {
                APDURes = SmartCard.OpenF0601();
                if (APDURes.Result != APDU_RESULT.NO_ERROR)
                {
                    LogWriter.WriteLogEntryAPDUResponse(APDURes);
                    return APDURes;
                }

                //se sono cambiati i parametri aggiorno il cambio progressivo, se ho
                //caricato dei carnet rigenero la data dell'ultimo aggiornamento
                if (fdc_F0601_ProgressiveCounter != fdc_F0601_ProgressiveCounter_prev)
                {
                    Address = SmartCard_EDENRED.F0601Parameters_Coordinates["PRO"][0];
                    // The progressive counter is stored as six ASCII digits, for example 7 becomes
                    // "000007".
                    ContentString = string.Format("{0:000000}", fdc_F0601_ProgressiveCounter);
                    ContentToWrite = Encoding.ASCII.GetBytes(ContentString);
                    APDURes = SmartCard.UpdateFile(Address, ContentToWrite);
                    if (APDURes.Result != APDU_RESULT.NO_ERROR)
                    {
                        LogWriter.WriteLogEntryAPDUResponse(APDURes);
                        return APDURes;
                    }
                    fdc_F0601_ProgressiveCounter_prev = fdc_F0601_ProgressiveCounter;
                }

                if (fdc_CardRecharged_cur != fdc_CardRecharged_prev)
                {
                    Address = SmartCard_EDENRED.F0601Parameters_Coordinates["DTR"][0];
                    // Only the date part of the update timestamp is stored here, as eight ASCII
                    // digits.
                    ContentString = string.Format("{0:yyyyMMdd}", SmartCard.fdc_UpdateTimestamp);
                    ContentToWrite = Encoding.ASCII.GetBytes(ContentString);
                    APDURes = SmartCard.UpdateFile(Address, ContentToWrite);
                    if (APDURes.Result != APDU_RESULT.NO_ERROR)
                    {
                        LogWriter.WriteLogEntryAPDUResponse(APDURes);
                        return APDURes;
                    }
                    fdc_CardRecharged_prev = fdc_CardRecharged_cur;
                }

            }

            // Reached when nothing needed writing or every write succeeded.
            APDURes = new APDUResponse(APDU_RESULT.NO_ERROR, string.Empty, string.Empty);
            return APDURes;
        }


        /// <summary>
        /// Handles one presented card from start to end. The window is disabled during the whole
        /// run and re-enabled in finally on every exit path. Card read errors are thrown as
        /// APDUResponseException and shown through the catch blocks. Web-service user errors end
        /// the run with a message. Write errors during the update are collected in fdc_Error so the
        /// feedback call still reports them.
        /// </summary>
        void BadgeReaders_RecordReceived(BadgeRecordEventArgs e)
        {
            APDUResponse FuncStatus;
            string logMessage;
            try
            {

                //LETTURA DATI
                if (e.LocalReaderRef == null)
                {
                    // Records without a local reader reference are ignored before any beep or UI
                    // change.
                    return;
                }

                Sounds.SystemBeep(BeepType.HR_2200Hz_250ms);
                DisableWindow();
                lblErrors.Text = string.Empty;
                UpdateStatus(WINDOW_STATUS.RUNNING);
                // Uses the card object carried by the record when present. Otherwise it builds one
                // on the serial port of the reader that produced the record.
                SmartCard = e.Record.SmartCardEDENRED;
                if (SmartCard == null)
                {
                    SmartCard = new SmartCard_EDENRED(BspReaders.GetSerialPortFromReader(e.LocalReaderRef.BspReaderID));
                }
                // The card check runs only when the object is not yet marked valid. A second test
                // after the check rejects cards that still fail.
                if (!SmartCard.OkEDENRED)
                {
                    SmartCard.CheckEDENRED();
                }
                if (!SmartCard.OkEDENRED)
                {
                    UpdateStatus_ErrorResult(GetApplicationStringLocalized("msg_error_card_invalid", "card not valid for this service"));
                    return;
                }
                // The card must be the same badge used to log in, compared by raw data. Otherwise
                // no file is read.
                if (this.loggedUser.Badge.RawData != e.Record.RawData)
                {
                    UpdateStatus_ErrorResult(GetApplicationStringLocalized("msg_error_card_changed", "you should read the same card used to access services menu"));
                    return;
                }

                UpdateStatus_WorkInProgress(GetApplicationStringLocalized("msg_notify_F0011", "CARD INFORMATION"));
                logMessage = "EDENRED\nVersion = " + SmartCard.VersionString;
                LogWriter.WriteLogEntry(logMessage, LogLevel.LOG_DEBUG);
                // Each read fills the SmartCard properties used later. A failed APDU aborts the
                // whole run through the APDUResponseException catch.
                FuncStatus = SmartCard.ReadF0011();
                if (FuncStatus.Result != APDU_RESULT.NO_ERROR)
                {
                    throw new APDUResponseException(FuncStatus);
                }
                if (SmartCard.F0011_OK)
                {
                    logMessage = "EDENRED.0011"
                        + "\nCardType = " + SmartCard.F0011_CardType
                        + "\nCardCircuit = " + SmartCard.F0011_CardCircuit
                        + "\nCardNumber = " + SmartCard.F0011_CardNumber
                        + "\nBlackListed = " + SmartCard.F0011_BlackListed;
                    LogWriter.WriteLogEntry(logMessage, LogLevel.LOG_DEBUG);
                }


                // The 0x0013 counter read here seeds fdc_F0013_ProgressiveCounter if an update
                // follows.
                FuncStatus = SmartCard.ReadF0013();
                if (FuncStatus.Result != APDU_RESULT.NO_ERROR)
                {
                    throw new APDUResponseException(FuncStatus);
                }
                if (SmartCard.F0013_OK)
                {
                    logMessage = "EDENRED.0013"
                        + "\nProgressiveCounter = " + SmartCard.F0013_ProgressiveCounter
                        + "\nLastUpdate = " + SmartCard.F0013_LastUpdate.ToString("dd/MM/yyyy;HH:mm")
                        + "\nUpdaterType = " + SmartCard.F0013_UpdaterType
                        + "\nUpdaterTID = " + SmartCard.F0013_UpdaterTID
                        + "\nUpdaterSwVersion = " + SmartCard.F0013_UpdaterSwVersion;
                    LogWriter.WriteLogEntry(logMessage, LogLevel.LOG_DEBUG);
                }

                // The 0x0601 counter read here seeds fdc_F0601_ProgressiveCounter. Its PRO and DTR
                // fields are rewritten by UpdateCardCounters.
                FuncStatus = SmartCard.ReadF0601();
                if (FuncStatus.Result != APDU_RESULT.NO_ERROR)
                {
                    throw new APDUResponseException(FuncStatus);
                }
                if (SmartCard.F0601_OK)
                {
                    logMessage = "EDENRED.0601"
                        + "\nDateStartValidity = " + SmartCard.F0601_DateStartValidity.ToString("dd/MM/yyyy;HH:mm")
                        + "\nDateEndValidity = " + SmartCard.F0601_DateEndValidity.ToString("dd/MM/yyyy;HH:mm")
                        + "\nLastUpdate = " + SmartCard.F0601_LastUpdate.ToString("dd/MM/yyyy;HH:mm")
                        + "\nProgressiveCounter = " + SmartCard.F0601_ProgressiveCounter;
                    LogWriter.WriteLogEntry(logMessage, LogLevel.LOG_DEBUG);
                }

                UpdateStatus_WorkInProgress(GetApplicationStringLocalized("msg_notify_F0015", "PAYMENT HISTORY"));
                FuncStatus = SmartCard.ReadF0015();
                // Only error code 6A82 is turned into success. Any other failure of the 0x0015
                // read still aborts.
                if (FuncStatus.ErrCode == "6A82") { FuncStatus.ForceOK(); }    //file non presente ma la scheda è funzionante
                if (FuncStatus.Result != APDU_RESULT.NO_ERROR)
                {
                    throw new APDUResponseException(FuncStatus);
                }
                if (SmartCard.F0015_OK)
                {
                    logMessage = "EDENRED.0015"
                        + "\nLastRecordUsed = " + SmartCard.F0015_LastRecordUsed
                        + "\n" + string.Join("\n", SmartCard.F0015_Payments.Select(c => c.ToString()).ToArray());
                    LogWriter.WriteLogEntry(logMessage, LogLevel.LOG_DEBUG);
                }


                UpdateStatus_WorkInProgress(GetApplicationStringLocalized("msg_notify_F0602", "VIRTUAL CARNET"));
                // LastRecordUsed, Capacity, Carnet and RecyclableCarnet read here drive where new
                // carnets are written below.
                FuncStatus = SmartCard.ReadF0602(); ;
                if (FuncStatus.Result != APDU_RESULT.NO_ERROR)
                {
                    throw new APDUResponseException(FuncStatus);
                }
                if (SmartCard.F0602_OK)
                {
                    logMessage = "EDENRED.0602"
                        + "\nLastRecordUsed = " + SmartCard.F0602_LastRecordUsed
                        + "\nValid carnets"
                        + "\n" + string.Join("\n", SmartCard.F0602_Carnet.Select(c => c.ToString()).ToArray())
                        + "\nRecyclable carnets"
                        + "\n" + string.Join("\n", SmartCard.F0602_RecyclableCarnet.Select(c => c.ToString()).ToArray());
                    LogWriter.WriteLogEntry(logMessage, LogLevel.LOG_DEBUG);
                }

                UpdateStatus_WorkInProgress(GetApplicationStringLocalized("msg_notify_webservice_RVC", "remote card validation"));
                // The same circuit and number go into both the request body and the request
                // object; the card type is passed only to the request object.
                CardValidationRequest rvcRequest = new CardValidationRequest(SmartCard.F0011_CardCircuit, SmartCard.F0011_CardNumber);
                EdenredRequest rvcWBS = new EdenredRequest(SmartCard.F0011_CardCircuit, SmartCard.F0011_CardNumber, SmartCard.F0011_CardType);
                ZTWBSResponse<EdenredRequest> rvcWBSRes = rvcWBS.RunCardValidationRequest(rvcRequest);
                // A status above UserError is thrown and shown by the general catch. UserError
                // itself shows the service message and stops before any card write.
                if (rvcWBSRes.Status > StatusValues.UserError)
                {
                    throw new Exception(rvcWBSRes.FormattedErrorMessage);
                }
                else if (rvcWBSRes.Status == StatusValues.UserError)
                {
                    UpdateStatus_ErrorResult(GetApplicationStringLocalized("msg_error_remote_card_validation", "remote card validation error") + ":\n(RVC) " + rvcWBSRes.FormattedRawErrorMessage);
                    return;
                }

                // The authorisation code and echoed operation time are kept for the feedback call
                // at the end.
                CardValidationResponse rvcResCVO = rvcWBSRes.DataContent.ValidationResponseCVO;
                string rvcAuthCode = rvcWBSRes.DataContent.AuthorizationCode;
                DateTime rvcTimestampCV = rvcWBSRes.DataContent.EchoData.operationDateTime;

                // When the service asks for no parameter and no carnet, the card is left untouched
                // and no feedback is sent.
                if (rvcResCVO.AppParameterNumber == 0 && rvcResCVO.CarnetNumber == 0) //nessun parametro da aggiornare
                {
                    UpdateStatus(WINDOW_STATUS.PROCESSED_OK);
                    return;
                }

                UpdateStatus_WorkInProgress(GetApplicationStringLocalized("msg_notify_card_update", "card update"));
                // Collects the outcome of every parameter and carnet write. It is sent to the
                // feedback service even when some writes failed.
                CardFeedback fdc_CardData = new CardFeedback();
                fdc_CardData.Carnet = new List<Carnet>();
                fdc_Error = false;

                //inizializzo i dati di aggionramento
                SmartCard.fdc_CardChanged = false;
                SmartCard.fdc_CarnetCharged = 0;
                // One timestamp per update, used for the 0x0013 update time and the 0x0601 DTR
                // date.
                SmartCard.fdc_UpdateTimestamp = DateTime.Now;
                fdc_F0013_ProgressiveCounter = SmartCard.F0013_ProgressiveCounter;
                fdc_F0601_ProgressiveCounter = SmartCard.F0601_ProgressiveCounter;
                fdc_F0602_LastRecordUsed = SmartCard.F0602_LastRecordUsed;
                // Index into the recyclable carnet list. It restarts at 0 for each update.
                fdc_F0602_LastRecyclableCarnetUsed = 0;

                //Aggiorno i parametri
                fdc_CardData.ParamUpdateResult = ParameterUpdateResult.NoError;
                fdc_CardData.ParamUpdateProgressiveCounter = 0;
                // All parameters are written in one open of 0x0601. If the open fails, the
                // parameter result is marked as an error and carnet writing still goes ahead.
                if (rvcResCVO.AppParameterNumber > 0)
                {
                    FuncStatus = SmartCard.OpenF0601();
                    if (FuncStatus.Result != APDU_RESULT.NO_ERROR)
                    {
                        LogWriter.WriteLogEntryAPDUResponse(FuncStatus);
                        fdc_CardData.ParamUpdateResult = ParameterUpdateResult.ParameterWritingError;
                        fdc_Error = true;
                        //continuo cnmq.
                    }
                    else
                    {
                        ushort Address;
                        byte[] ContentToWrite;

                        foreach (AppParameter Param in rvcResCVO.AppParameters)
                        {
                            // The ParameterID must be a key of F0601Parameters_Coordinates. An
                            // unknown key throws KeyNotFoundException, which the general catch
                            // turns into an error screen.
                            Address = SmartCard_EDENRED.F0601Parameters_Coordinates[Param.ParameterID][0];
                            ContentToWrite = Encoding.ASCII.GetBytes(Param.ParameterContent);
                            FuncStatus = SmartCard.UpdateFile(Address, ContentToWrite);
                            if (FuncStatus.Result != APDU_RESULT.NO_ERROR)
                            {
                                LogWriter.WriteLogEntryAPDUResponse(FuncStatus);
                                fdc_CardData.ParamUpdateResult = ParameterUpdateResult.ParameterWritingError;
                                fdc_Error = true;
                                // Stops at the first failed parameter. FuncStatus then holds the
                                // failure, which blocks the counter increment below.
                                break;
                            }
                            SmartCard.fdc_CardChanged = true;

                            logMessage = string.Format("FILE 0x0601 PARAM {0} = \"{1}\"", Param.ParameterID, Param.ParameterContent);
                            LogCardUpdateEvent(logMessage);

                        }

                        //se la scrittura dei parametri è andata a buon fine ==> incremento il progressivo
                        if (FuncStatus.Result == APDU_RESULT.NO_ERROR)
                        {
                            // Both counters go up once for the whole batch of parameters and are
                            // written immediately. A counter write failure sets fdc_Error but the
                            // update carries on.
                            fdc_F0013_ProgressiveCounter++;
                            fdc_F0601_ProgressiveCounter++;
                            FuncStatus = UpdateCardCounters();
                            if (FuncStatus.Result != APDU_RESULT.NO_ERROR)
                            {
                                LogWriter.WriteLogEntryAPDUResponse(FuncStatus);
                                fdc_Error = true;
                            }
                            fdc_CardData.ParamUpdateProgressiveCounter = fdc_F0601_ProgressiveCounter;
                        }
                    }
                }

                //Aggiorno le consegne
                for (int i = 0; i < Math.Min(rvcResCVO.Carnet.Count, 25); i++)
                {
                    Carnet curCarnet = rvcResCVO.Carnet[i];
                    curCarnet.ProgressiveCounter = 0;
                    curCarnet.Result = Carnet.CardF0602WriteResult.CWR_NoError;
                    // A carnet already on the card, by Carnet equality, is reported as already
                    // existing and not written again.
                    if (SmartCard.F0602_Carnet.Contains(curCarnet))
                    {
                        curCarnet.Result = Carnet.CardF0602WriteResult.CWR_AlreadyExists;
                    }
                    else
                    {
                        // Slot choice: append after the last used record while below capacity,
                        // then reuse recyclable records in list order, then give up. With capacity
                        // 20 and last used 18, two new carnets go to records 19 and 20, and a
                        // third takes the first recyclable record number. The appended slot is
                        // counted as used even if its write then fails.
                        byte RecordToWrite = 0;
                        if (fdc_F0602_LastRecordUsed < SmartCard.F0602_Capacity)
                        {
                            RecordToWrite = (fdc_F0602_LastRecordUsed += 1);
                        }
                        else if (fdc_F0602_LastRecyclableCarnetUsed < SmartCard.F0602_RecyclableCarnet.Count)
                        {
                            RecordToWrite = SmartCard.F0602_RecyclableCarnet[fdc_F0602_LastRecyclableCarnetUsed++].CardRecordNumber;
                        }
                        else
                        {
                            curCarnet.Result = Carnet.CardF0602WriteResult.CWR_NoMoreSpace;
                        }
                        if (curCarnet.Result == Carnet.CardF0602WriteResult.CWR_NoError)
                        {
                            // Reopened for every carnet because UpdateCardCounters, called after
                            // each write, opens 0x0013 and 0x0601.
                            FuncStatus = SmartCard.OpenF0602();
                            if (FuncStatus.Result != APDU_RESULT.NO_ERROR)
                            {
                                LogWriter.WriteLogEntryAPDUResponse(FuncStatus);
                                curCarnet.Result = Carnet.CardF0602WriteResult.CWR_OtherError;
                                fdc_Error = true;
                            }
                            else
                            {
                                // Record numbers are 1-based while UpdateRecord takes a 0-based
                                // index, so record 19 is written at index 18.
                                FuncStatus = SmartCard.UpdateRecord((ushort)(RecordToWrite - 1), curCarnet.CardSerialize());
                                if (FuncStatus.Result != APDU_RESULT.NO_ERROR)
                                {
                                    LogWriter.WriteLogEntryAPDUResponse(FuncStatus);
                                    curCarnet.Result = Carnet.CardF0602WriteResult.CWR_OtherError;
                                    fdc_Error = true;
                                }
                                else
                                {
                                    SmartCard.fdc_CardChanged = true;
                                    SmartCard.fdc_CarnetCharged += 1;
                                    logMessage = string.Format("FILE 0x0602 RECORD {0} CARNET = {1}", RecordToWrite, curCarnet.DataString());
                                    LogCardUpdateEvent(logMessage);
                                    // Each written carnet increments both counters and writes them
                                    // at once, so the card counters move with every carnet. The
                                    // resulting 0x0601 counter is stored on the carnet for the
                                    // feedback.
                                    fdc_F0013_ProgressiveCounter++;
                                    fdc_F0601_ProgressiveCounter++;
                                    FuncStatus = UpdateCardCounters();
                                    if (FuncStatus.Result != APDU_RESULT.NO_ERROR)
                                    {
                                        LogWriter.WriteLogEntryAPDUResponse(FuncStatus);
                                        fdc_Error = true;
                                    }
                                    curCarnet.ProgressiveCounter = fdc_F0601_ProgressiveCounter;
                                }
                            }
                        }
                    }
                    // Every non-success outcome (already existing, no space, other error) is
                    // logged at error level with its result code.
                    if (curCarnet.Result != Carnet.CardF0602WriteResult.CWR_NoError)
                    {
                        logMessage = string.Format("FILE 0x0602 CARNET {0} <ERROR> {1}", curCarnet.DataString(), curCarnet.Result);
                        LogCardUpdateEvent(logMessage, LogLevel.LOG_ERROR);
                    }
                    // Every processed carnet is added to the feedback, whatever its result.
                    fdc_CardData.Carnet.Add(curCarnet);
                }

                UpdateStatus_WorkInProgress(GetApplicationStringLocalized("msg_notify_webservice_FDC", "remote operation confimation"));
                EdenredFeedback fdcRequest = new EdenredFeedback(SmartCard.F0011_CardCircuit, SmartCard.F0011_CardNumber, SmartCard.F0011_CardType);
                // Feedback goes out before the local error check, so the server receives the
                // per-item results even when writes failed.
                ZTWBSResponse<EdenredFeedback> fdcWBSRes = fdcRequest.RunCardFeedback(rvcAuthCode, rvcTimestampCV, fdc_CardData);
                if (fdcWBSRes.Status > StatusValues.UserError)
                {
                    throw new Exception(fdcWBSRes.FormattedErrorMessage);
                }
                else if (fdcWBSRes.Status == StatusValues.UserError)
                {
                    UpdateStatus_ErrorResult(GetApplicationStringLocalized("msg_error_remote_card_feedback", "remote card feedback error") + ":\n(FDC) " + fdcWBSRes.FormattedRawErrorMessage);
                    return;
                }

                // A completed feedback does not hide local write failures: any recorded error ends
                // with the write error message.
                if (fdc_Error)
                {
                    UpdateStatus_ErrorResult(GetApplicationStringLocalized("msg_error_write_card", "card write error while performing update operations"));
                    return;
                }

                // 0x0602 is read again only when at least one carnet was written, so the buttons
                // and the carnet balance window reflect the new records.
                if (SmartCard.fdc_CarnetCharged > 0)
                {
                    UpdateStatus_WorkInProgress(GetApplicationStringLocalized("msg_notify_F0602", "VIRTUAL CARNET"));
                    FuncStatus = SmartCard.ReadF0602(); ;
                    if (FuncStatus.Result != APDU_RESULT.NO_ERROR)
                    {
                        throw new APDUResponseException(FuncStatus);
                    }
                    logMessage = "EDENRED.0602"
                        + "\nLastRecordUsed = " + SmartCard.F0602_LastRecordUsed
                        + "\nValid carnets"
                        + "\n" + string.Join("\n", SmartCard.F0602_Carnet.Select(c => c.ToString()).ToArray())
                        + "\nRecyclable carnets"
                        + "\n" + string.Join("\n", SmartCard.F0602_RecyclableCarnet.Select(c => c.ToString()).ToArray());
                    LogWriter.WriteLogEntry(logMessage, LogLevel.LOG_DEBUG);
                }

                UpdateStatus(WINDOW_STATUS.PROCESSED_OK);

            }
            catch (APDUResponseException ex)
            {
                // Logs the failing APDU response before showing its message.
                LogWriter.WriteLogEntryAPDUResponse(ex.Response);
                UpdateStatus_ErrorResult(ex.Message);
            }
            catch (ZTWebServiceException ex)
            {
                // Web-service failures show the service's formatted message without going through
                // the exception manager.
                UpdateStatus_ErrorResult(ex.FormattedMessage);
            }
            catch (Exception ex)
            {
                // Any other exception, including the ones thrown for web status errors above, goes
                // to the exception manager and then to the error screen.
                ExceptionManager.ManageClassException(ex);
                UpdateStatus_ErrorResult(ex.Message);
            }
            finally
            {
                // Runs on every exit path: the reader queue is flushed and the window re-enabled,
                // even after an early return.
                BadgeReaders.FlushReadersQueue();
                ResumeWindow();
            }
        }
        #endregion

        /// <summary>
        /// Disposes designer components, if any, before the base cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Both buttons start hidden; UpdateStatus decides when they appear.
        /// btnHeaderDx2 is wired to the same back handler as the left header button.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblNotifications = new ZTGraphicLib.Controls.ZTControlText();
            this.btnStoricoPagamenti = new ZTGraphicLib.Controls.ZTControlText();
            this.lblErrors = new ZTGraphicLib.Controls.ZTControlText();
            this.btnSaldoCarnet = new ZTGraphicLib.Controls.ZTControlText();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHeaderDx2
            // 
            this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
            // 
            // lblWindowTitle
            // 
            this.lblWindowTitle.HexForeColor = "#54-54-54";
            this.lblWindowTitle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblWindowTitle.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.GE_30;
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            // 
            // lblNotifications
            // 
            this.lblNotifications.AllowScrolling = false;
            this.lblNotifications.AutosizeHeightToText = false;
            this.lblNotifications.AutoSizeToImage = false;
            this.lblNotifications.AutosizeWidthToText = false;
            this.lblNotifications.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblNotifications.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.TextOnly;
            this.lblNotifications.HexBackColor = "#C0-C0-C0";
            this.lblNotifications.HexBorderColor = "#A0-A0-A0";
            this.lblNotifications.HexDisabledColor = "#A9-A9-A9";
            this.lblNotifications.HexForeColor = "#54-54-54";
            this.lblNotifications.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.ICO_NONE;
            this.lblNotifications.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblNotifications.ImageFromPathFile = "";
            this.lblNotifications.ImageNullColor = System.Drawing.Color.White;
            this.lblNotifications.Location = new System.Drawing.Point(3, 382);
            this.lblNotifications.Multiline = true;
            this.lblNotifications.Name = "lblNotifications";
            this.lblNotifications.Size = new System.Drawing.Size(480, 119);
            this.lblNotifications.TabIndex = 14;
            this.lblNotifications.Text = "Notifications";
            this.lblNotifications.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.lblNotifications.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.GE_20;
            this.lblNotifications.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.lblNotifications.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblNotifications.TextImageSeparator = 0;
            this.lblNotifications.Transparent = true;
            this.lblNotifications.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.DynamicHeight;
            // 
            // btnStoricoPagamenti
            // 
            this.btnStoricoPagamenti.AllowScrolling = false;
            this.btnStoricoPagamenti.AutosizeHeightToText = false;
            this.btnStoricoPagamenti.AutoSizeToImage = false;
            this.btnStoricoPagamenti.AutosizeWidthToText = false;
            this.btnStoricoPagamenti.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnStoricoPagamenti.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageAndText;
            this.btnStoricoPagamenti.HexBackColor = "#C0-C0-C0";
            this.btnStoricoPagamenti.HexBorderColor = "#A0-A0-A0";
            this.btnStoricoPagamenti.HexDisabledColor = "#A9-A9-A9";
            this.btnStoricoPagamenti.HexForeColor = "#54-54-54";
            this.btnStoricoPagamenti.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_StBigEuro38;
            this.btnStoricoPagamenti.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.btnStoricoPagamenti.ImageFromPathFile = "";
            this.btnStoricoPagamenti.ImageNullColor = System.Drawing.Color.White;
            this.btnStoricoPagamenti.Location = new System.Drawing.Point(33, 151);
            this.btnStoricoPagamenti.Multiline = false;
            this.btnStoricoPagamenti.Name = "btnStoricoPagamenti";
            this.btnStoricoPagamenti.Size = new System.Drawing.Size(414, 92);
            this.btnStoricoPagamenti.TabIndex = 15;
            this.btnStoricoPagamenti.Text = "Storico";
            this.btnStoricoPagamenti.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.btnStoricoPagamenti.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.GE_18;
            this.btnStoricoPagamenti.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.btnStoricoPagamenti.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.btnStoricoPagamenti.TextImageSeparator = 20;
            this.btnStoricoPagamenti.Transparent = true;
            this.btnStoricoPagamenti.Visible = false;
            this.btnStoricoPagamenti.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            this.btnStoricoPagamenti.Click += new System.EventHandler(this.btnStoricoPagamenti_Click);
            // 
            // lblErrors
            // 
            this.lblErrors.AllowScrolling = false;
            this.lblErrors.AutosizeHeightToText = false;
            this.lblErrors.AutoSizeToImage = false;
            this.lblErrors.AutosizeWidthToText = false;
            this.lblErrors.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblErrors.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.TextOnly;
            this.lblErrors.HexBackColor = "#C0-C0-C0";
            this.lblErrors.HexBorderColor = "#A0-A0-A0";
            this.lblErrors.HexDisabledColor = "#A9-A9-A9";
            this.lblErrors.HexForeColor = "#ED-1C-24";
            this.lblErrors.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.ICO_NONE;
            this.lblErrors.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblErrors.ImageFromPathFile = "";
            this.lblErrors.ImageNullColor = System.Drawing.Color.White;
            this.lblErrors.Location = new System.Drawing.Point(0, 507);
            this.lblErrors.Multiline = true;
            this.lblErrors.Name = "lblErrors";
            this.lblErrors.Size = new System.Drawing.Size(480, 119);
            this.lblErrors.TabIndex = 16;
            this.lblErrors.Text = "Error";
            this.lblErrors.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.TopLeft;
            this.lblErrors.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.GE_20;
            this.lblErrors.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.lblErrors.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.lblErrors.TextImageSeparator = 0;
            this.lblErrors.Transparent = true;
            this.lblErrors.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.DynamicHeight;
            // 
            // btnSaldoCarnet
            // 
            this.btnSaldoCarnet.AllowScrolling = false;
            this.btnSaldoCarnet.AutosizeHeightToText = false;
            this.btnSaldoCarnet.AutoSizeToImage = false;
            this.btnSaldoCarnet.AutosizeWidthToText = false;
            this.btnSaldoCarnet.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnSaldoCarnet.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageAndText;
            this.btnSaldoCarnet.HexBackColor = "#C0-C0-C0";
            this.btnSaldoCarnet.HexBorderColor = "#A0-A0-A0";
            this.btnSaldoCarnet.HexDisabledColor = "#A9-A9-A9";
            this.btnSaldoCarnet.HexForeColor = "#54-54-54";
            this.btnSaldoCarnet.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_StBigCarnet38;
            this.btnSaldoCarnet.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.btnSaldoCarnet.ImageFromPathFile = "";
            this.btnSaldoCarnet.ImageNullColor = System.Drawing.Color.White;
            this.btnSaldoCarnet.Location = new System.Drawing.Point(33, 249);
            this.btnSaldoCarnet.Multiline = false;
            this.btnSaldoCarnet.Name = "btnSaldoCarnet";
            this.btnSaldoCarnet.Size = new System.Drawing.Size(414, 92);
            this.btnSaldoCarnet.TabIndex = 17;
            this.btnSaldoCarnet.Text = "Saldo";
            this.btnSaldoCarnet.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.btnSaldoCarnet.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.GE_18;
            this.btnSaldoCarnet.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Arial;
            this.btnSaldoCarnet.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.btnSaldoCarnet.TextImageSeparator = 20;
            this.btnSaldoCarnet.Transparent = true;
            this.btnSaldoCarnet.Visible = false;
            this.btnSaldoCarnet.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NoWrap;
            this.btnSaldoCarnet.Click += new System.EventHandler(this.btnSaldoCarnet_Click);
            // 
            // EDENREDMainUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.btnSaldoCarnet);
            this.Controls.Add(this.lblErrors);
            this.Controls.Add(this.btnStoricoPagamenti);
            this.Controls.Add(this.lblNotifications);
            this.Name = "EDENREDMainUI";
            this.Size = new System.Drawing.Size(480, 661);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.lblNotifications, 0);
            this.Controls.SetChildIndex(this.btnStoricoPagamenti, 0);
            this.Controls.SetChildIndex(this.lblErrors, 0);
            this.Controls.SetChildIndex(this.btnSaldoCarnet, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private ZTGraphicLib.Controls.ZTControlText lblNotifications;
        /// <summary>
        /// Set by any failed card write during an update. Checked only after the feedback call, and
        /// reset at the start of each update.
        /// </summary>
        private bool fdc_Error;
        /// <summary>
        /// Working value of the 0x0013 counter. It starts from the card value and rises once per
        /// parameter batch and once per carnet.
        /// </summary>
        uint fdc_F0013_ProgressiveCounter;
        /// <summary>
        /// Working value of the 0x0601 counter. It moves together with the 0x0013 counter and is
        /// reported back in the feedback data.
        /// </summary>
        uint fdc_F0601_ProgressiveCounter;
        /// <summary>
        /// Last 1-based 0x0602 record number taken. Appends are allowed while it is below
        /// F0602_Capacity.
        /// </summary>
        byte fdc_F0602_LastRecordUsed;
        /// <summary>
        /// Position in F0602_RecyclableCarnet of the next record number to reuse.
        /// </summary>
        byte fdc_F0602_LastRecyclableCarnetUsed;
        /// <summary>
        /// Recharge flag as last written to 0x0601, used to decide whether the DTR date needs
        /// rewriting.
        /// </summary>
        bool fdc_CardRecharged_prev;
        /// <summary>
        /// Value of the 0x0013 counter at its last successful write. UpdateCardCounters compares
        /// against it.
        /// </summary>
        uint fdc_F0013_ProgressiveCounter_prev;
        /// <summary>
        /// Value of the 0x0601 counter at its last successful write, compared the same way.
        /// </summary>
        uint fdc_F0601_ProgressiveCounter_prev;
        private ZTGraphicLib.Controls.ZTControlText btnStoricoPagamenti;
        private ZTGraphicLib.Controls.ZTControlText lblErrors;
        private ZTGraphicLib.Controls.ZTControlText btnSaldoCarnet;
    }
}
