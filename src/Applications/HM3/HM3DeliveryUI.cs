/*
 * Drives a canteen delivery screen: it keeps an HM3DeliveryTransaction for today's date, turns
 * badge reads, keyboard input and list taps into calls on it, and redraws the list, clock and
 * status icons from what it reports. OnLoad starts three timers and subscribes to badge-reader and
 * table-download events, and Close removes them again. A periodic status timer checks the canteen
 * status, queues data downloads and updates the ready icon and prompt. Handlers that show their
 * own message stop that timer first and retrigger it afterwards, so the message stays up until the
 * next tick. Table-download notifications can rebuild or reload the transaction, and a hidden
 * keyboard buffer can simulate badge reads.
 */
using CommonUtilities.Localization;
using CommonUtilities.OS;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IxmeTia.Applications.Config;
using IxmeTia.BadgeReader;
using IxmeTia.Interfaces.HM3.Classes;
using ZTConfiguration;
using ZTGraphicLib;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTTransactions.Messages;
using ZTUtilities;
using ZTUtilities.Logging;
using CommonUtilities.ExtensionMethods;
using IxmeTia.HostApplication;
using ZTExtWebServiceClient;
using ZTTransactions.Classes;
using ZTUtilities.Timers;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Applications.HM3
{
    public partial class HM3DeliveryUI : ZTBaseWindow
    {
        /// <summary>
        /// Tick period shared by the clock timer and the one-shot simulated-badge timer; the status
        /// timer uses the configured rate times 1000 in the same units.
        /// </summary>
        private const int CLOCK_UPDATER = 500;

        /// <summary>
        /// Row type handed to the scrollable list; the constructor picks it from
        /// Config.DeliveryItems.
        /// </summary>
        private Type HM3DeliveryItemTYPE;
        /// <summary>
        /// Last canteen status seen by the status tick; a tick that finds a different value logs
        /// the change and may queue a download.
        /// </summary>
        private TimeIntervalFunction lastCanteenStatus = TimeIntervalFunction.Close;
        /// <summary>
        /// Read once from the HM3DELIVERY section; with IsCanteenReady, it decides whether tapping
        /// the notification label opens the subject search.
        /// </summary>
        private Boolean OkBadgeSearch;
        /// <summary>
        /// Transaction that every handler reads and changes; it is replaced when a configuration
        /// download changes the service type, canteen or date.
        /// </summary>
        private HM3DeliveryTransaction trans = null;
        /// <summary>
        /// When non-empty, this value is fed to the badge reader as a simulated keyboard read
        /// shortly after load.
        /// </summary>
        private String badge;

        private ZTUtilities.Timers.Timer tmr_clock;
        private CountdownTimer tmr_status;
        private CountdownTimer tmr_badge;
        /// <summary>
        /// Compared on each clock tick so the cloud icon is redrawn only when the connection status
        /// changes.
        /// </summary>
        private ConnectionStatus lastConnectionStatus;
        /// <summary>
        /// Paired with btnHeaderSx visibility to decide when the ready or not-ready icon must be
        /// redrawn.
        /// </summary>
        private Boolean lastIsCanteenReady;

        private String errormsg = String.Empty;
        /// <summary>
        /// Characters typed while the keyboard buffer label is shown; Enter sends them as a badge
        /// read.
        /// </summary>
        private String readBuffer = String.Empty;

        /// <summary>
        /// Default constructor
        /// </summary>
        public HM3DeliveryUI()
        {
            // Only lays out the controls; no transaction is created here, so trans stays null.
            InitializeComponent();
        }

        /// <summary>
        /// Create and initialize a new HM3DeliveryUI.
        /// </summary>
        /// <param name="language">the language code</param>
        public HM3DeliveryUI(string language, HM3DeliveryTransaction p_trans, String p_badge)
            : base("HM3", language, false)
        {
            InitializeComponent();
            // _timeout is a base-class field; this screen clears it.
            _timeout = 0;
            this.badge = p_badge;
            this.trans = p_trans;

            // Callers may pass an existing transaction; otherwise one is built for today and its
            // download status is checked.
            if (this.trans == null)
            {
                InitializeTransaction();
            }

            // last statuses
            if (badge != null)
            {
                // With a badge, the screen starts from the transaction's current statuses, so the
                // first tick logs no change. Without one, the fields keep Close and false, and any
                // other status is handled as a change.
                lastCanteenStatus = this.trans.CanteenStatus;
                lastIsCanteenReady = this.trans.IsCanteenReady;
            }

            // Picks the list row type from the configured item count; for example, 3 selects
            // HM3DeliveryItem3, and any value other than 3, 4 or 6 (such as 5) falls back to
            // HM3DeliveryItem.
            switch (this.trans.Config.DeliveryItems)
            {
                case 3:
                    HM3DeliveryItemTYPE = typeof (HM3DeliveryItem3);
                    break;
                case 4:
                    HM3DeliveryItemTYPE = typeof (HM3DeliveryItem4);
                    break;
                case 6:
                    HM3DeliveryItemTYPE = typeof (HM3DeliveryItem6);
                    break;
                default:
                    HM3DeliveryItemTYPE = typeof (HM3DeliveryItem);
                    break;
            }

            this.OkBadgeSearch = ZTConfiguration.Configuration.GetValueAsBool(SectionDef.HM3DELIVERY, ParamDef.HM3DELIVERY_OkBadgeSearch);

            // Both header icons start hidden; the first status tick shows btnHeaderSx, and SetTime
            // shows btnHeaderDx2 when the connection is not online.
            btnHeaderSx.Visible = false;
            btnHeaderDx2.Visible = false;

            // The list stays hidden until RefreshList finds at least one item.
            deliveryScrollableList.Visible = false;

            readBufferLabel.Text = "Keyboard enabled";

            // KeyDown drives the hidden keyboard buffer, which Ctrl+Shift+B toggles.
            KeyDown += new KeyEventHandler(this.HCFCheckCarUI_KeyDown);

            SetLabels();
        }

        /// <summary>
        /// Create and initialize a new HM3DeliveryUI.
        /// </summary>
        /// <param name="language">the language code</param>
        public HM3DeliveryUI(string language)
            : this(language, null, null)
        {
        }

        #region Event handlers

        protected override void OnLoad(EventArgs e)
        {
            // Sets the clock text at once instead of waiting for the first timer tick.
            SetTime();

            tmr_clock = new ZTUtilities.Timers.Timer(CLOCK_UPDATER);
            tmr_clock.Tick += new EventHandler(tmr_clock_Tick);
            tmr_clock.Start();

            // For example, a configured rate of 5 gives a countdown of 5000; the handler
            // retriggers the timer itself, so it repeats.
            tmr_status = new CountdownTimer(ZTConfiguration.Configuration.GetValueAsInt(SectionDef.HM3, ParamDef.HM3_Rate)*1000);
            tmr_status.CountdownFinish += new EventHandler(tmr_status_CountdownFinish);
            tmr_status.Start();

            // The badge timer exists only for a non-empty badge, and its handler does not
            // retrigger it, so the simulated read runs once.
            if (badge != null && !badge.Equals(string.Empty))
            {
                tmr_badge = new CountdownTimer(CLOCK_UPDATER);
                tmr_badge.CountdownFinish += new EventHandler(tmr_badge_CountdownFinish);
                tmr_badge.Start();
            }

            // Handlers subscribed here are removed in Close, so they must stay matched when events
            // are added.
            BadgeReaders.RecordReceived += new BadgeReaders.BadgeRecordEventHandler(BadgeReaders_RecordReceived);
            BadgeReaders.ErrorReceived += new BadgeReaders.BadgeErrorEventHandler(BadgeReaders_ErrorReceived);
            BadgeReaders.MessageRecived += new BadgeReaders.LiteMessageEventHandler(LiteReaders_MessageReceived);

            MessagesEventNotifiers.OnTableDownloadedNotifyResponse += MessagesEventNotifiers_OnTableDownloadedNotifyResponse;

            base.OnLoad(e);
        }

        public override void Close()
        {
            // Handlers are removed before the timers stop, so no reader or download event reaches
            // this screen once teardown has begun.
            BadgeReaders.RecordReceived -= new BadgeReaders.BadgeRecordEventHandler(BadgeReaders_RecordReceived);
            BadgeReaders.ErrorReceived -= new BadgeReaders.BadgeErrorEventHandler(BadgeReaders_ErrorReceived);
            BadgeReaders.MessageRecived -= new BadgeReaders.LiteMessageEventHandler(LiteReaders_MessageReceived);
            MessagesEventNotifiers.OnTableDownloadedNotifyResponse -= MessagesEventNotifiers_OnTableDownloadedNotifyResponse;

            // Each timer is null-checked because tmr_badge is created only when a badge was given,
            // and Close may run before OnLoad.
            if (tmr_status != null)
            {
                tmr_status.ForceStop();
                tmr_status.CountdownFinish -= new EventHandler(tmr_status_CountdownFinish);
                tmr_status = null;
            }
            if (tmr_badge != null)
            {
                tmr_badge.ForceStop();
                tmr_badge.CountdownFinish -= new EventHandler(tmr_badge_CountdownFinish);
                tmr_badge = null;
            }
            if (tmr_clock != null)
            {
                tmr_clock.Stop();
                tmr_clock.Tick -= new EventHandler(tmr_clock_Tick);
                tmr_clock = null;
            }

            base.Close();
        }

        #region Gestione timer

        private void tmr_clock_Tick(object sender, EventArgs e)
        {
            SetTime();
        }

        /// <summary>
        /// Runs on each status countdown and reschedules itself at the end, so it forms the
        /// periodic status loop.
        /// </summary>
        private void tmr_status_CountdownFinish(object sender, EventArgs e)
        {
            // The canteen status is recomputed from the current time of day before it is compared
            // with the last value.
            trans.CheckCanteenStatus(DateTime.Now.TimeOfDay);

            if (lastCanteenStatus != trans.CanteenStatus)
            {
                LogWriter.WriteLogEntry("Canteen \"" + trans.Canteen.Description + "\" status has changed to: " + trans.CanteenStatus, LogLevel.INFO);

                // A download is queued only when the status enters Download or Init and the
                // transaction reports its data as not yet downloaded.
                if (trans.CanteenStatus == TimeIntervalFunction.Download || trans.CanteenStatus == TimeIntervalFunction.Init)
                {
                    // Data non ancora scaricati: scarica la data corrente
                    if (!trans.IsDataDownloaded)
                    {
                        // Queues three auto-posted messages in this order: subjects, whitelist,
                        // then delivery data.
                        MessagesTable.EnqueueMessage(ZTTransactions.Messages.Message.AutoPosted("subjectschanged"));
                        MessagesTable.EnqueueMessage(ZTTransactions.Messages.Message.AutoPosted("whitelistchanged"));
                        MessagesTable.EnqueueMessage(ZTTransactions.Messages.Message.AutoPosted("HM3deliverydownload"));

                        LogWriter.WriteLogEntry("triggered data download for canteen \"" + trans.Canteen.Description + "\" date " + trans.Date.ToString("yyyy-MM-dd"), LogLevel.DEBUG);
                    }
                }

                lastCanteenStatus = trans.CanteenStatus;
            }

            // The icon is redrawn when readiness flips, and also whenever it is hidden; the
            // configuration-reload path hides it to force exactly this redraw.
            if (lastIsCanteenReady != trans.IsCanteenReady || !btnHeaderSx.Visible)
            {
                if (trans.IsCanteenReady)
                    btnHeaderSx.Image = ZTStoredImage.IMG_CANTEENREADY;
                else
                    btnHeaderSx.Image = ZTStoredImage.IMG_CANTEENNOTREADY;

                btnHeaderSx.Visible = true;

                // Logs only a real change in readiness, not a redraw caused by the hidden icon.
                // The OPEN entry includes the time window and the download timestamp.
                if (lastIsCanteenReady != trans.IsCanteenReady)
                {
                    LogWriter.WriteLogEntry("Canteen \"" + trans.Canteen.Description + "\" date " + trans.Date.ToString("yyyy-MM-dd") +
                        " status has changed to " +
                        (trans.IsCanteenReady ? "OPEN " + CommonUtilities.ExtensionMethods.ExtensionMethods.ToString(trans.CanteenTimeStart, "HH:mm") + " - " +
                            CommonUtilities.ExtensionMethods.ExtensionMethods.ToString(trans.CanteenTimeEnd, "HH:mm") + " (data downloaded " +
                            trans.DataDownloadTimestamp.ToString("yyyy-MM-dd HH:mm") + ")"
                            : "CLOSE"));
                }

                lastIsCanteenReady = trans.IsCanteenReady;
            }

            // When the canteen is not ready, the prompt is cleared to an empty string, so any
            // message left by a badge or reader handler is replaced here.
            string msg = (trans.IsCanteenReady ? GetApplicationStringLocalized("pleaseReadBadge", "Please read your badge") : string.Empty);

            // Assigns only when the text differs, so the same text is not rewritten on every tick.
            if (!lblNotifications.Text.Equals(msg))
                lblNotifications.Text = msg;

            // Restarts the countdown with its default period, so the loop continues.
            tmr_status.Retrigger();
        }

        private void tmr_badge_CountdownFinish(object sender, EventArgs e)
        {
            if (badge == null)
                return;

            if (badge.Equals(String.Empty))
                return;

            // Simula la lettura del badge
            BadgeReaders.TriggerKeyboardRead(this.badge, Direction.UNKNOWN, false);
        }

        #endregion

        /// <summary>
        /// Download notifications are matched by their exact table string; any other value is
        /// ignored.
        /// </summary>
        protected void MessagesEventNotifiers_OnTableDownloadedNotifyResponse(StatusValues status, string table)
        {
            try
            {
                // The notification may come from another thread, so the method calls itself again
                // through Invoke and the UI is touched only on the UI thread.
                if (InvokeRequired)
                {
                    Invoke(new MessagesEventNotifiers.TableDownloadedNotifyResponse(MessagesEventNotifiers_OnTableDownloadedNotifyResponse) , new object[] {status , table});
                }
                else
                {
                    switch (table)
                    {
                        case "run HM3 configuration download":
                            // The status loop is paused during the reload so a tick cannot run
                            // while the transaction is being compared or replaced.
                            tmr_status.ForceStop();
                            lblNotifications.Text = GetApplicationStringLocalized("pleaseWait", "Please wait");
                            // A throwaway transaction is built for today to compare with the
                            // current one before deciding whether to rebuild.
                            HM3DeliveryTransaction test =
                                new HM3DeliveryTransaction();
                            test.Initialize(Language,
                                            DateTime.Now.Date);

                            // Se la configurazione precedente era diversa da questa allora inizializza nuovamente la transazione
                            if (test.Config.ServiceType != trans.Config.ServiceType ||
                                !test.Canteen.Code.Equals(trans.Canteen.Code) ||
                                !test.Date.Equals(trans.Date))
                            {
                                // A different service type, canteen code or date needs a new
                                // transaction. The last-status fields are reset so the next tick
                                // treats the new state as a change and logs and redraws it.
                                InitializeTransaction();
                                SetLabels();
                                RefreshList();

                                lastCanteenStatus = TimeIntervalFunction.Close;
                                lastConnectionStatus = ConnectionStatus.unknown;
                                lastIsCanteenReady = false;
                            }
                            else
                            {
                                // Same canteen and date: the configuration is reloaded in place.
                                // Resetting the status to Close and hiding the icon makes the next
                                // tick re-evaluate both.
                                trans.LoadConfig();
                                lastCanteenStatus = TimeIntervalFunction.Close;

                                btnHeaderSx.Visible = false;
                            }

                            tmr_status.Retrigger();
                            break;
                        case "run HM3 delivery data download":
                            tmr_status.ForceStop();
                            lblNotifications.Text = GetApplicationStringLocalized("pleaseWait", "Please wait");
                            // Resetting both last statuses makes the next tick treat the download
                            // result as a change.
                            lastCanteenStatus = TimeIntervalFunction.Close;
                            lastIsCanteenReady = false;
                            trans.CheckDownloadStatus();
                            tmr_status.Retrigger();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while reloading is logged and dropped; tmr_status is not retriggered
                // on that path.
                LogWriter.WriteLogEntry("Exception while check download status", ex);
            }
        }

        #region Gestione Badge Reader

        /// <summary>
        /// A badge read stops the status loop so a tick cannot overwrite "Please wait" or the
        /// result. The outcome then stays on screen until the timer is retriggered and the next
        /// tick runs.
        /// </summary>
        private void BadgeReaders_RecordReceived(BadgeRecordEventArgs e)
        {
            tmr_status.ForceStop();
            LogWriter.WriteLogEntry("badge received: Record=" + e.Record, LogLevel.INFO);
            lblNotifications.Text = GetApplicationStringLocalized("pleaseWait", "Please wait");

            string msg;
            // On success the prompt is restored and the list redrawn. On failure msg, filled by
            // ProcessBadge, is shown with the error beep.
            if (trans.ProcessBadge(e.Record, out msg))
            {
                // Beep di Ok
                Sounds.SystemBeep((BeepType) ZTConfiguration.Configuration.GetValueAsEnum(SectionDef.HM3, ParamDef.HM3_BeepOk, typeof (BeepType)));
                lblNotifications.Text = GetApplicationStringLocalized("pleaseReadBadge", "Please read your badge");

                RefreshList();
            }
            else
            {
                // Beep di KO
                Sounds.SystemBeep((BeepType) ZTConfiguration.Configuration.GetValueAsEnum(SectionDef.HM3, ParamDef.HM3_BeepError, typeof (BeepType)));
                lblNotifications.Text = msg;
            }

            // Rilancia il timer
            tmr_status.Retrigger();
        }

        /// <summary>
        /// Shows the reader's error text until the next status tick; an ObjectDisposedException,
        /// thrown when the screen is already disposed, is ignored.
        /// </summary>
        private void BadgeReaders_ErrorReceived(BadgeErrorEventArgs e)
        {
            try
            {
                // Beep di KO
                Sounds.SystemBeep((BeepType) ZTConfiguration.Configuration.GetValueAsEnum(SectionDef.HM3, ParamDef.HM3_BeepError, typeof (BeepType)));
                lblNotifications.Text = e.ErrorMessage;

                tmr_status.Retrigger();
            }
            catch (ObjectDisposedException) { }
        }

        private void LiteReaders_MessageReceived(LiteMessageEventArgs e)
        {
            try
            {
                // The message text is shown even when empty, which clears the label.
                lblNotifications.Text = e.Message.Text;

                if (!e.Message.isEmpty)
                {
                    int timeout = ZTConfiguration.Configuration.GetValueAsInt(SectionDef.HM3, ParamDef.HM3_Rate) * 1000;
                    int defaultTimeout = ZTConfiguration.Configuration.GetValueAsInt(SectionDef.LITE, ParamDef.LITE_MessagePersistTime) * 1000;
                    // A message timeout of 0 uses LITE_MessagePersistTime times 1000. Any other
                    // value is raised to at least the status period. With rate 5 and persist time
                    // 10: 0 gives 10000, 3000 gives 5000, and 8000 stays 8000.
                    int totalTimeout = (e.Message.Timeout == 0
                                           ? defaultTimeout
                                           : (e.Message.Timeout > timeout ? e.Message.Timeout : timeout));
                    tmr_status.Retrigger(totalTimeout);
                }
                else
                {
                    tmr_status.Retrigger();
                }
            }
            catch (ObjectDisposedException) { }
        }

        #endregion

        #region Gestione eventi

        private void lblTime_DoubleClick(object sender, EventArgs e)
        {
            // A double-click on the clock opens the maintenance PIN request window.
            RequestNewWindow(typeof (MaintenancePinRequest), _language, new object[] {PinRequestUI.RequestType.REQUEST_PIN});
        }

        private void lblNotifications_Click(object sender, EventArgs e)
        {
            // The subject search opens only when the canteen is ready and OkBadgeSearch was
            // enabled in configuration.
            if (trans.IsCanteenReady && this.OkBadgeSearch)
            {
                RequestNewWindow(typeof (FindSubjectUI), _language, new object[] {this.trans});
            }
        }

        private void deliveryScrollableList_ItemClicked(ZTScrollableList sender, DataObjectEventArgs e)
        {
            // Taps on empty rows or on objects other than HM3DeliveryTransactionItem are ignored.
            if (e.DataObject == null)
                return;

            if (!(e.DataObject is HM3DeliveryTransactionItem))
                return;

            // Pauses the status loop while the delivery is processed and the list is redrawn.
            tmr_status.ForceStop();

            HM3DeliveryTransactionItem item = (HM3DeliveryTransactionItem) e.DataObject;

            item.ProcessDelivery(true);

            RefreshList();

            tmr_status.Retrigger();
        }

        #endregion Gestione eventi

        #endregion

        #region Public Methods

        /// <summary>
        /// Refreshes the delivery list.
        /// </summary>
        public override bool ProcessData()
        {
            // Always reports success after the list is redrawn.
            RefreshList();
            return true;
        }

        #endregion

        #region Private functions

        private void RefreshList()
        {
            // The old rows are cleared before loading, so the list shows only the current
            // trans.Items, drawn with the row type chosen in the constructor.
            deliveryScrollableList.ClearData();
            deliveryScrollableList.LoadData(HM3DeliveryItemTYPE, trans.Items.ToArray());
            // An empty item list hides the control entirely.
            deliveryScrollableList.Visible = (trans.Items.Count > 0);
        }

        /// <summary>
        /// Called from OnLoad and on every clock tick; it rewrites the date-time text each time but
        /// touches the cloud icon only when the connection status changed.
        /// </summary>
        private void SetTime()
        {
            lblTime.Text = Localize.GetLocalizedDateTime(DateTime.Now, DateTimeFormat.ShortDate) + " - " + Localize.GetLocalizedDateTime(DateTime.Now, DateTimeFormat.LongTime);

            if (lastConnectionStatus != ZTotemConnectionStatus.Status)
            {
                switch (ZTotemConnectionStatus.Status)
                {
                    case ConnectionStatus.offline:
                        btnHeaderDx2.Image = ZTStoredImage.IMG_CLOUD_OFFLINE;
                        btnHeaderDx2.Visible = true;
                        break;
                    case ConnectionStatus.faulty:
                        btnHeaderDx2.Image = ZTStoredImage.IMG_CLOUD_FAULTY;
                        btnHeaderDx2.Visible = true;
                        break;
                    // When online the icon is hidden; offline, faulty and any other status each
                    // show their own image.
                    case ConnectionStatus.online:
                        btnHeaderDx2.Visible = false;
                        break;
                    default:
                        btnHeaderDx2.Image = ZTStoredImage.IMG_CLOUD_UNDEFINED;
                        btnHeaderDx2.Visible = true;
                        break;
                }

                lastConnectionStatus = ZTotemConnectionStatus.Status;
            }
        }

        private void SetLabels()
        {
            // The window title shows the configured company name, and the canteen label shows the
            // current transaction's canteen.
            lblWindowTitle.Text = ZTConfiguration.Configuration.GetValue(SectionDef.GENERAL, ParamDef.GENERAL_CompanyName);
            lblCanteen.Text = trans.Canteen.Description;
        }

        /// <summary>
        /// Builds the transaction for today's date, then checks its download status so readiness is
        /// known before the first tick.
        /// </summary>
        private void InitializeTransaction()
        {
            trans = new HM3DeliveryTransaction();
            trans.Initialize(Language, DateTime.Now.Date);

            trans.CheckDownloadStatus();
        }

        #endregion

        #region GESTIONE KEYBOARD

        /// <summary>
        /// Every key is marked handled, even while the buffer is hidden. Example with the buffer
        /// shown: typing 1, A, Backspace, 2 and Enter sends "12" as an IN badge read.
        /// </summary>
        protected void HCFCheckCarUI_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                e.Handled = true;

                #region CONTROL-SHIFT-B

                // Ctrl+Shift+B toggles the buffer label and always starts from an empty buffer.
                if (e.Control && e.Shift && e.KeyCode == Keys.B)
                {
                    // simula lettura carta da tastiera
                    readBuffer = String.Empty;
                    readBufferLabel.Visible = !readBufferLabel.Visible;

                    RefreshReadBuffer();
                    return;
                }

                #endregion CONTROL-SHIFT-B

                // While the buffer label is hidden, no key other than Ctrl+Shift+B changes
                // anything.
                if (!readBufferLabel.Visible)
                    return;

                #region INVIO

                // The buffer is cleared and hidden before the read is triggered, so the next entry
                // starts empty.
                if (e.KeyData == Keys.Enter)
                {
                    string buffer = readBuffer;
                    readBuffer = String.Empty;
                    readBufferLabel.Visible = false;

                    RefreshReadBuffer();

                    //Simula la lettura del badge
                    BadgeReaders.TriggerKeyboardRead(buffer, Direction.IN, true);
                    return;
                }

                #endregion

                #region ESCAPE

                else if (e.KeyData == Keys.Escape)
                {
                    // Escape drops the buffer and hides the label, so the RefreshReadBuffer call
                    // below does nothing.
                    readBuffer = String.Empty;
                    readBufferLabel.Visible = false;
                }

                #endregion ESCAPE

                #region BACKSPACE

                else if (e.KeyData == Keys.Back)
                {
                    // Backspace on an empty buffer leaves it unchanged.
                    if (readBuffer.Length > 0)
                        readBuffer = readBuffer.Substring(0, readBuffer.Length - 1);
                }

                #endregion BACKSPACE

                #region Decode

                else
                {
                    // Only the letters A–F and digits (top row or numpad) are mapped; any other
                    // key leaves c at '\0', and the c > 0 check then skips it.
                    char c = '\0';

                    switch (e.KeyCode)
                    {
                        case Keys.A:
                            c = 'A';
                            break;
                        case Keys.B:
                            c = 'B';
                            break;
                        case Keys.C:
                            c = 'C';
                            break;
                        case Keys.D:
                            c = 'D';
                            break;
                        case Keys.E:
                            c = 'E';
                            break;
                        case Keys.F:
                            c = 'F';
                            break;
                        case Keys.D0:
                        case Keys.NumPad0:
                            c = '0';
                            break;
                        case Keys.D1:
                        case Keys.NumPad1:
                            c = '1';
                            break;
                        case Keys.D2:
                        case Keys.NumPad2:
                            c = '2';
                            break;
                        case Keys.D3:
                        case Keys.NumPad3:
                            c = '3';
                            break;
                        case Keys.D4:
                        case Keys.NumPad4:
                            c = '4';
                            break;
                        case Keys.D5:
                        case Keys.NumPad5:
                            c = '5';
                            break;
                        case Keys.D6:
                        case Keys.NumPad6:
                            c = '6';
                            break;
                        case Keys.D7:
                        case Keys.NumPad7:
                            c = '7';
                            break;
                        case Keys.D8:
                        case Keys.NumPad8:
                            c = '8';
                            break;
                        case Keys.D9:
                        case Keys.NumPad9:
                            c = '9';
                            break;
                    }

                    if (c > 0)
                        readBuffer += c;
                }

                #endregion Decode

                RefreshReadBuffer();
            }
            catch (ObjectDisposedException) { }
        }

        /// <summary>
        /// Does nothing while the label is hidden. Otherwise it shows the buffer above the other
        /// controls, and Application.DoEvents processes pending messages so the text is redrawn
        /// before the handler returns.
        /// </summary>
        private void RefreshReadBuffer()
        {
            if (!readBufferLabel.Visible)
                return;

            readBufferLabel.Text = readBuffer;
            readBufferLabel.BringToFront();
            Application.DoEvents();
        }

        #endregion GESTIONE KEYBOARD
    }
}
