using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonUtilities;
using CommonUtilities.Localization;
using CommonUtilities.OS;
using CommonUtilities.BSP;
using IxmeTia.BadgeReader;
using IxmeTia.HostApplication;
using IxmeTia.Licensing;
using IxmeTia.Prints;
using ZTConfiguration;
using ZTGraphicLib.Controls;
using ZTTransactions;
using ZTTransactions.HRPortal;
using ZTTransactions.Classes;
using ZTUtilities;
using ZTUtilities.Logging;
using ZTUtilities.Timers;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Applications.TandA
{
    /// <summary>
    /// Derives from ZTBaseWindow, whose header buttons (btnHeaderSx, btnHeaderDx2), _language,
    /// _timeout, RequestNewWindow, GetModule and GetApplicationStringLocalized are used throughout
    /// this class.
    /// </summary>
    public class TandAMainUI : ZTBaseWindow
    {
        /// <summary>
        /// Interval handed to the clock timer in OnLoad; SetTime runs on every tick, so a change of
        /// minute or connection status shows on screen within one interval.
        /// </summary>
        private const int CLOCK_UPDATER = 500;
        /// <summary>
        /// Delay before the proxy badge, if any, is injected as a keyboard read; the timer is
        /// started at the very end of OnLoad, after the reader events are subscribed and the
        /// initial state is set, so the injected read goes through the normal handler.
        /// </summary>
        private const int PROXY_DELAY = 200;

        /// <summary>
        /// States of the screen; REGISTRATION_ALTERNATE is the flipped direction used by the two
        /// touch entering/exiting modes, and PLEASE_WAIT makes both reader handlers and the header
        /// button ignore input while a child window is being opened.
        /// </summary>
        private enum RegistrationState
        {
            NONE,
            REGISTRATION,
            REGISTRATION_ALTERNATE,
            REGISTRATION_REASON,
            REGISTRATION_REVIEW,
            SERVICES_MENU,
            PLEASE_WAIT
        }

        /// <summary>
        /// Screen the reset timer and the toggle buttons return to: REGISTRATION when the loader's
        /// OkTandA flag is set, otherwise SERVICES_MENU. SetControlForNewState does not retrigger
        /// the reset timer when entering this state, so it persists until input arrives.
        /// </summary>
        private RegistrationState _defaultState;
        private ZTUtilities.Timers.Timer clock;
        /// <summary>
        /// Reset countdown of TIMEOUT_RUP seconds (multiplied by 1000 for the timer); each message
        /// retriggers it and its expiry clears the selected reason and forces the default state,
        /// which also clears the notification text in registration states.
        /// </summary>
        private CountdownTimer resetUITimer;
        /// <summary>
        /// Reason passed in from the constructor; when set, OnLoad opens in REGISTRATION_REASON and
        /// the next stamp sends its CodReason. It is one-shot: cleared after a stamp is shown, on
        /// reset, and when entering NONE, REGISTRATION, REGISTRATION_REVIEW or SERVICES_MENU.
        /// </summary>
        private Reason _selectedReason;
        /// <summary>
        /// Current state, written only at the end of SetControlForNewState after the layout for the
        /// new state has been applied.
        /// </summary>
        private RegistrationState registrationState;
        private string LogoFileName;
        /// <summary>
        /// Read once in the constructor; selects the button layout in SetControlForNewState, which
        /// buttons toggle what, and how directions from portable barcode readers are rewritten.
        /// </summary>
        private RegistrationMode registrationMode;
        /// <summary>
        /// Shows text captions under the direction buttons; the constructor forces it off whenever
        /// OkGTL is set.
        /// </summary>
        private bool directionLabels;
        /// <summary>
        /// When set, tapping the notification label opens FindSubjectUI; requires both the loader's
        /// HM3 flag and the ENA_NOTIFY_HR_TAG setting.
        /// </summary>
        private bool OkBadgeSearch;
        /// <summary>
        /// One-shot timer created in OnLoad that injects _proxyBadge once PROXY_DELAY has elapsed.
        /// </summary>
        private CountdownTimer proxyTimer;
        /// <summary>
        /// Badge id handed in by the proxy constructor; null means no read is injected.
        /// </summary>
        private string _proxyBadge;
        /// <summary>
        /// Duplicate-read window in seconds; zero or a negative value turns the repeated-badge
        /// check off.
        /// </summary>
        private int badgeAlreadyReadSpan;
        /// <summary>
        /// Last connection status drawn in the header, so the header icon is only reassigned when
        /// the status actually changes.
        /// </summary>
        private ConnectionStatus lastConnectionStatus;
        /// <summary>
        /// When set, SERVICES_MENU still gets the registration-mode button layout and keeps its
        /// direction buttons visible instead of hiding them.
        /// </summary>
        private bool OkGTL;

        private System.ComponentModel.IContainer components;
        private ZTGraphicLib.Controls.ZTControlText lblDate;
        private ZTGraphicLib.Controls.ZTControlText lblTime;
        private ZTGraphicLib.Controls.ZTControlText btnLeft;
        private ZTGraphicLib.Controls.ZTControlText btnRight;
        private ZTGraphicLib.Controls.ZTControlText lblDay;
        private ZTGraphicLib.Controls.ZTControl logo;
        private ZTGraphicLib.Controls.ZTControlText lblNotifications;
        private ZTGraphicLib.Controls.ZTControlText btnMiddle;
        private ZTGraphicLib.Controls.ZTControlText btnReasons;
        private ZTGraphicLib.Controls.ZTControlText lblTime2;
        /// <summary>
        /// Hidden label that echoes the keyboard buffer; Ctrl+Shift+B toggles it, and while it is
        /// hidden typed keys are ignored.
        /// </summary>
        private ZTGraphicLib.Controls.ZTControlText readBufferLabel;
        private ZTGraphicLib.Controls.ZTControlText lblCaptionLeft;
        private ZTGraphicLib.Controls.ZTControlText lblCaptionRight;
        private ZTGraphicLib.Controls.ZTControlText lblCaptionMiddle;
        private ZTGraphicLib.Controls.ZTControl logoZTMS;

        /// <summary>
        /// Characters typed for a keyboard read; only 0-9 and A-F are appended, and each state
        /// change empties it.
        /// </summary>
        private string readBuffer = string.Empty;
        /// <summary>
        /// Direction attached to keyboard reads submitted with Enter; Tab flips it between entering
        /// and exiting.
        /// </summary>
        private Direction direction = Direction.DIRECTION_TIME_ENTERING;

        /// <summary>
        /// These three fields are static, so a new TandAMainUI created after a child window closes
        /// still sees the previous badge, its timestamp and the state it was read in for the
        /// duplicate check.
        /// </summary>
        private static string TandALastTransaction_RawData = string.Empty;
        private static DateTime TandALastTransaction_Timestamp = DateTime.Now;
        private static RegistrationState TandALastTransaction_State = RegistrationState.NONE;

        /// <summary>
        /// Builds the controls only; none of the configuration, logo, state or form-factor setup of
        /// the private constructor runs with this overload.
        /// </summary>
        public TandAMainUI()
        {
            InitializeComponent();
        }

        public TandAMainUI(string language) : this(language, null, null)
        {
        }
        public TandAMainUI(string language, Reason selectedReason) : this(language, selectedReason, null)
        {
        }
        public TandAMainUI(string language, string proxyBadge) : this(language, null, proxyBadge)
        {
        }

        /// <summary>
        /// All public overloads funnel here with a null reason, a null proxy badge, or both. It
        /// reads every setting that stays fixed for the lifetime of the window; the timers and
        /// reader subscriptions are deferred to OnLoad.
        /// </summary>
        private TandAMainUI(string language, Reason selectedReason, string proxyBadge) : base("TandA", language, true)
        {
            InitializeComponent();

            this._selectedReason = selectedReason;
            this._proxyBadge = proxyBadge;

            // Badge search needs both the loader's dedicated HM3 flag and the ENA_NOTIFY_HR_TAG
            // setting; either one false leaves the notification-label tap inert.
            OkBadgeSearch = AppsLoader.IsDedicatedHM3reservation && ZTConfiguration.Configuration.GetValueAsBool(SectionDef.GENERIC_FUNCTIONS, ParamDef.ENA_NOTIFY_HR_TAG);
            if (OkBadgeSearch)
            {
                LogWriter.WriteLogEntry("# badge search enabled");
            }
            // GTL mode likewise needs both the loader flag and the TSTAMP_GTL_ENABLE setting; it
            // later disables direction captions and keeps buttons visible in the services menu.
            OkGTL = AppsLoader.IsDedicatedGTLtransaction && ZTConfiguration.Configuration.GetValueAsBool(SectionDef.TSTAMP_USER_PASSWORD, ParamDef.TSTAMP_GTL_ENABLE);
            if (OkGTL)
            {
                LogWriter.WriteLogEntry("# GTL mode enabled");
            }

            // The left header button is the services-menu toggle, so it is shown only when
            // stamping is available; the right header button starts hidden and SetTime shows it
            // for abnormal connection states.
            this.btnHeaderSx.Visible = AppsLoader.OkTandA;
            this.btnHeaderDx2.Visible = false;
            this._timeout = 0;

            this.lblDay.HexForeColor = ZTConfiguration.Configuration.GetValue(SectionDef.APP_TANDA, ParamDef.HEADER_FOREDCOLOR);

            if (AppsLoader.OkTandA)
            {
                this._defaultState = RegistrationState.REGISTRATION;
            }
            else
            {
                this._defaultState = RegistrationState.SERVICES_MENU;
            }

            this.LogoFileName = ZTConfiguration.Configuration.GetValue(SectionDef.APP_TANDA, ParamDef.TANDA_LOGO_IMAGE);
            // The alpha-image load is only a validity probe: if it throws, the configured path is
            // replaced with the default logo, so the Bitmap load in OnLoad uses a file that loaded
            // correctly.
            try { ZTGraphicLib.Controls.AlphaBlend.InterfacedImages.GetAlphaImage(this.LogoFileName); }
            catch (Exception) { LogWriter.WriteLogEntry("logo file \"" + this.LogoFileName + "\" is missing or cannot be loaded as image. default logo will be used.", LogLevel.ERROR); this.LogoFileName = CommonUtilities.ConstantValues.Cvd.DEFAULT_LOGO; }

            // Smartphones hide the configurable logo and show a stored image in logoZTMS; desk and
            // portable devices hide logoZTMS and show the configured file. Any other form factor
            // leaves both controls as the designer created them.
            switch (BspFormFactor.GetFormFactor())
            {
                case CommonUtilities.BSP.FormFactors.SMARTPHONE:
                    this.logo.Visible = false;
                    this.logoZTMS.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_ZTM_LOGO;
                    break;
                case CommonUtilities.BSP.FormFactors.DESK:
                case CommonUtilities.BSP.FormFactors.PORTABLE:
                    this.logoZTMS.Visible = false;
                    this.logo.ImageFromPathFile = this.LogoFileName;
                    break;
            }

            // Placeholder text only; RefreshReadBuffer overwrites it with the direction and buffer
            // before the label is ever shown.
            this.readBufferLabel.Text = "Entry";
            this.KeyDown += new KeyEventHandler(this.TandAMainUI_KeyDown);

            // Mode, caption flag and duplicate window are read once here, so configuration changes
            // take effect only in a new window instance.
            this.registrationMode = (RegistrationMode)ZTConfiguration.Configuration.GetValueAsEnum(SectionDef.TANDA_MODE, ParamDef.REGISTRATION_MODE, typeof(RegistrationMode));
            this.directionLabels = ZTConfiguration.Configuration.GetValueAsBool(SectionDef.TANDA_MODE, ParamDef.DIRECTION_LABELS) && !OkGTL;
            this.badgeAlreadyReadSpan = ZTConfiguration.Configuration.GetValueAsInt(SectionDef.TANDA_MODE, ParamDef.BADGE_ALREADY_READ_SPAN);
        }

        /// <summary>
        /// Order matters: timers exist before SetControlForNewState retriggers the reset timer,
        /// reader events are subscribed before the initial state is set, and the proxy read is
        /// scheduled last.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Shrinks the logo control to no more than the image size and pins it to the right
            // screen edge. Example: control 143x39, image 120x30, screen 480 wide gives a size of
            // 120x30 at x = 360, keeping the original y.
            System.Drawing.Image img = new System.Drawing.Bitmap(LogoFileName);

            int w = Math.Min(logo.Width, img.Width);
            int h = Math.Min(logo.Height, img.Height);
            int x = Screen.PrimaryScreen.Bounds.Width - w;
            logo.Size = new System.Drawing.Size(w, h);
            logo.Location = new Point(x, logo.Location.Y);

            // Draws date and time once immediately so the labels are correct before the first
            // clock tick.
            SetTime();
            clock = new ZTUtilities.Timers.Timer(CLOCK_UPDATER);
            clock.Tick += new EventHandler(clock_Tick);
            clock.Start();
            // Only created here; SetControlForNewState retriggers it when the initial state
            // differs from the default, and handlers retrigger it after each message.
            resetUITimer = new CountdownTimer(ZTConfiguration.Configuration.GetValueAsInt(SectionDef.TANDA_MODE, ParamDef.TIMEOUT_RUP) * 1000);
            resetUITimer.CountdownFinish += new EventHandler(resetTimer_CountdownFinish);

            // These are static events on BadgeReaders, so every instance must unsubscribe in Close
            // or the handlers would keep running for a closed window.
            BadgeReaders.RecordReceived += new BadgeReaders.BadgeRecordEventHandler(BadgeReaders_RecordReceived);
            BadgeReaders.ErrorReceived += new BadgeReaders.BadgeErrorEventHandler(BadgeReaders_ErrorReceived);
            BadgeReaders.MessageRecived += new BadgeReaders.LiteMessageEventHandler(LiteReaders_MessageReceived);

            // A preselected reason opens straight into REGISTRATION_REASON, whose layout reads
            // _selectedReason.DsReason; otherwise the default state is applied.
            if (_selectedReason == null)
            {
                SetControlForNewState(this._defaultState);
            }
            else
            {
                SetControlForNewState(RegistrationState.REGISTRATION_REASON);
            }

            base.OnLoad(e);

            // Started after base.OnLoad so the injected proxy read arrives once the window has
            // finished loading.
            proxyTimer = new CountdownTimer(PROXY_DELAY);
            proxyTimer.CountdownFinish += new EventHandler(proxyTimer_CountdownFinish);
            proxyTimer.Start();
        }

        /// <summary>
        /// Removal with new delegate instances works because delegates compare equal when they have
        /// the same target and method. Each timer is stopped, detached and nulled before the base
        /// close runs.
        /// </summary>
        public override void Close()
        {
            BadgeReaders.RecordReceived -= new BadgeReaders.BadgeRecordEventHandler(BadgeReaders_RecordReceived);
            BadgeReaders.ErrorReceived -= new BadgeReaders.BadgeErrorEventHandler(BadgeReaders_ErrorReceived);
            BadgeReaders.MessageRecived -= new BadgeReaders.LiteMessageEventHandler(LiteReaders_MessageReceived);

            if (resetUITimer != null)
            {
                resetUITimer.ForceStop();
                resetUITimer.CountdownFinish -= new EventHandler(resetTimer_CountdownFinish);
                resetUITimer = null;
            }
            if (clock != null)
            {
                clock.Stop();
                clock.Tick -= new EventHandler(this.clock_Tick);
                clock = null;
            }
            if (proxyTimer != null)
            {
                proxyTimer.ForceStop();
                proxyTimer.CountdownFinish -= new EventHandler(proxyTimer_CountdownFinish);
                proxyTimer = null;
            }

            base.Close();
        }

        /// <summary>
        /// Toggles between the services menu and the default state; ignored during PLEASE_WAIT.
        /// Entering the menu is allowed only in the X9 or HRPortal client modes or when the third
        /// loader flag tested here is set; otherwise the click does nothing.
        /// </summary>
        private void btnMenuHeader_Click(object sender, EventArgs e)
        {
            if (this.registrationState == RegistrationState.PLEASE_WAIT)
            {
                return;
            }

            if (this.registrationState == RegistrationState.SERVICES_MENU)
            {
                SetControlForNewState(_defaultState);
            }
            else
            {
                if (ZTTransactionsManager.CurrentMode == TandAClientMode.X9 || ZTTransactionsManager.CurrentMode == TandAClientMode.HRPortal || AppsLoader.OkEDENRED)
                {
                    SetControlForNewState(RegistrationState.SERVICES_MENU);
                }
            }
        }
        /// <summary>
        /// In the auto-direction and QR modes the middle button carries the review icon and toggles
        /// REGISTRATION_REVIEW; in the two touch entering/exiting modes it carries the direction
        /// arrow and toggles REGISTRATION_ALTERNATE; in the two touch-select modes it does nothing.
        /// </summary>
        private void btnMiddle_Click(object sender, EventArgs e)
        {
            if (registrationMode != RegistrationMode.TOUCH_ENTERING_EXITING && registrationMode != RegistrationMode.TOUCH_EXITING_ENTERING && registrationMode != RegistrationMode.TOUCH_SELECT_ENTERING && registrationMode != RegistrationMode.TOUCH_SELECT_EXITING)
            {
                if (this.registrationState == RegistrationState.REGISTRATION_REVIEW)
                {
                    SetControlForNewState(_defaultState);
                }
                else
                {
                    SetControlForNewState(RegistrationState.REGISTRATION_REVIEW);
                }
            }
            else if (registrationMode == RegistrationMode.TOUCH_ENTERING_EXITING || registrationMode == RegistrationMode.TOUCH_EXITING_ENTERING)
            {
                if (this.registrationState == RegistrationState.REGISTRATION_ALTERNATE)
                {
                    SetControlForNewState(_defaultState);
                }
                else
                {
                    SetControlForNewState(RegistrationState.REGISTRATION_ALTERNATE);
                }
            }
        }

        /// <summary>
        /// Double-tapping the clock opens the maintenance PIN request window.
        /// </summary>
        private void lblTime_DoubleClick(object sender, EventArgs e)
        {
            base.RequestNewWindow(typeof(Applications.Config.MaintenancePinRequest), _language, new object[] { PinRequestUI.RequestType.REQUEST_PIN });
        }

        /// <summary>
        /// Opens the reasons list; this window stays as it is, and a reason only reaches the stamp
        /// path through the constructor argument.
        /// </summary>
        private void btnReasons_Click(object sender, EventArgs e)
        {
            base.RequestNewWindow(typeof(TandAReasonsUI), _language);
        }

        /// <summary>
        /// On smartphones the left button flips the direction in the two touch entering/exiting
        /// modes. On desk and portable devices all four touch modes put the review icon on the left
        /// button, so it toggles REGISTRATION_REVIEW there.
        /// </summary>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            switch (BspFormFactor.GetFormFactor())
            {
                case CommonUtilities.BSP.FormFactors.SMARTPHONE:
                    if (registrationMode == RegistrationMode.TOUCH_ENTERING_EXITING || registrationMode == RegistrationMode.TOUCH_EXITING_ENTERING)
                    {
                        if (this.registrationState == RegistrationState.REGISTRATION_ALTERNATE)
                        {
                            SetControlForNewState(_defaultState);
                        }
                        else
                        {
                            SetControlForNewState(RegistrationState.REGISTRATION_ALTERNATE);
                        }
                    }
                    break;
                case CommonUtilities.BSP.FormFactors.DESK:
                case CommonUtilities.BSP.FormFactors.PORTABLE:
                    if (registrationMode == RegistrationMode.TOUCH_ENTERING_EXITING || registrationMode == RegistrationMode.TOUCH_EXITING_ENTERING || registrationMode == RegistrationMode.TOUCH_SELECT_ENTERING || registrationMode == RegistrationMode.TOUCH_SELECT_EXITING)
                    {
                        if (this.registrationState == RegistrationState.REGISTRATION_REVIEW)
                        {
                            SetControlForNewState(_defaultState);
                        }
                        else
                        {
                            SetControlForNewState(RegistrationState.REGISTRATION_REVIEW);
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Only smartphones use the right button as a second direction toggle; on desk and portable
        /// devices a click does nothing.
        /// </summary>
        private void btnRight_Click(object sender, EventArgs e)
        {
            if (BspFormFactor.GetFormFactor() == CommonUtilities.BSP.FormFactors.SMARTPHONE)
            {
                if (registrationMode == RegistrationMode.TOUCH_ENTERING_EXITING || registrationMode == RegistrationMode.TOUCH_EXITING_ENTERING)
                {
                    if (this.registrationState == RegistrationState.REGISTRATION_ALTERNATE)
                    {
                        SetControlForNewState(_defaultState);
                    }
                    else
                    {
                        SetControlForNewState(RegistrationState.REGISTRATION_ALTERNATE);
                    }
                }
            }

        }

        private void lblNotifications_Click(object sender, EventArgs e)
        {
            if (OkBadgeSearch)
            {
                base.RequestNewWindow(typeof(FindSubjectUI), _language);
            }
        }

        private void clock_Tick(object sender, EventArgs e)
        {
            SetTime();
        }

        /// <summary>
        /// Clears the reason before switching so the default layout does not carry it over;
        /// forced=true rebuilds the layout and clears the text even when the screen is already in
        /// the default state.
        /// </summary>
        private void resetTimer_CountdownFinish(object sender, EventArgs e)
        {
            this._selectedReason = null;
            SetControlForNewState(this._defaultState, true);
        }

        /// <summary>
        /// Injects the proxy badge with DIRECTION_NONE; the third argument is false here, whereas
        /// keyboard reads typed by the user pass true.
        /// </summary>
        private void proxyTimer_CountdownFinish(object sender, EventArgs e)
        {
            if (_proxyBadge != null)
            {
                BadgeReaders.TriggerKeyboardRead(_proxyBadge, Direction.DIRECTION_NONE, false);
            }
        }

        /// <summary>
        /// Launches upon badge read. Contains a lot of filter/output drive stuffs
        /// </summary>
        /// <param name="e"></param>
        private void BadgeReaders_RecordReceived(BadgeRecordEventArgs e)
        {
            // Logged before any filtering, so rejected reads also appear in the log.
            LogWriter.WriteLogEntry("badge received: Record=" + e.Record.ToString());

            // A child window is being opened; dropping the read prevents a second window or a
            // second stamp.
            if (this.registrationState == RegistrationState.PLEASE_WAIT)
            {
                return;
            }

            // Each state has its own configured list of entitled readers; a read from a reader
            // missing from that list is logged and dropped without feedback to the user.
            if (!IsReaderAllowed(e.Record.SourceReader))
            {
                LogWriter.WriteLogEntry("rejected read from reader " + e.Record.SourceReader.ToString() + " not allowed in current state " + this.registrationState.ToString());
                return;
            }

            // Rejected repeats do not update the static last-read fields, so the window is
            // measured from the first accepted read. Example with a span of 10: the same raw data
            // 4 seconds later in REGISTRATION is rejected; 12 seconds later it is accepted. A
            // previous read taken in SERVICES_MENU never blocks.
            if (this.badgeAlreadyReadSpan > 0)
            {
                // check for badge tag, to avoid double insert
                int spant = (int)(e.Record.TimeStamp - TandALastTransaction_Timestamp).TotalSeconds;
                if (e.Record.RawData.Equals(TandALastTransaction_RawData) && spant < badgeAlreadyReadSpan && (this.registrationState == RegistrationState.REGISTRATION || this.registrationState == RegistrationState.REGISTRATION_ALTERNATE || this.registrationState == RegistrationState.REGISTRATION_REASON) && TandALastTransaction_State != RegistrationState.SERVICES_MENU)
                {
                    LogWriter.WriteLogEntry("rejected same badge read in " + spant + " seconds");
                    // The message, timer retrigger and beep happen only when the label is blank,
                    // so a burst of repeats does not keep extending the on-screen message.
                    if (this.lblNotifications.Text.Trim().Length == 0)
                    {
                        this.lblNotifications.Text = GetApplicationStringLocalized("badgeAlreadyRead", "BADGE ALREADY READ");
                        this.resetUITimer.Retrigger();
                        Sounds.SystemBeep((BeepType) ZTConfiguration.Configuration.GetValueAsEnum(SectionDef.TANDA_MODE, ParamDef.BEEP_ERROR_TYPE, typeof(BeepType)));
                    }
                    return;
                }
            }

            // Every read that passes the filters is remembered, including those in review or
            // services states, together with the state it arrived in.
            TandALastTransaction_RawData = e.Record.RawData;
            TandALastTransaction_Timestamp = e.Record.TimeStamp;
            TandALastTransaction_State = this.registrationState;

            //filter direction based on registration mode-------------------------
            if (e.Record.SourceReader == SectionDef.PORTABLE_BARCODE_HAND || e.Record.SourceReader == SectionDef.PORTABLE_BARCODE_FROM_HID || e.Record.SourceReader == SectionDef.PORTABLE_BARCODE_FROM_LITEEXT)
            {
                Direction tempDir = e.Record.Direction;
                Direction finalDir = tempDir;

                // Trace for TOUCH_ENTERING_EXITING: in REGISTRATION the switch below forces
                // ENTERING, in REGISTRATION_ALTERNATE this branch forces EXITING;
                // TOUCH_EXITING_ENTERING is the mirror image. In REGISTRATION_REVIEW neither
                // branch applies and the read keeps its own direction.
                if (this.registrationState == RegistrationState.REGISTRATION_ALTERNATE)
                {
                    if (registrationMode == RegistrationMode.TOUCH_ENTERING_EXITING)
                    {
                        finalDir = Direction.DIRECTION_TIME_EXITING;
                    }
                    else if (registrationMode == RegistrationMode.TOUCH_EXITING_ENTERING)
                    {
                        finalDir = Direction.DIRECTION_TIME_ENTERING;
                    }
                }
                else if (this.registrationState == RegistrationState.REGISTRATION || this.registrationState == RegistrationState.REGISTRATION_REASON || this.registrationState == RegistrationState.SERVICES_MENU)
                {
                    switch (registrationMode)
                    {
                        // For a bidirectional hand or HID source the reported entering/exiting
                        // direction is swapped; the LITEEXT source is not in the inner switch, so
                        // bidirectional stays false and its direction is kept.
                        // QRCODE_AUTO_DIRECTION is not listed and leaves the direction unchanged.
                        case RegistrationMode.TOUCH_AUTO_DIRECTION:
                            bool bidirectional = false;
                            switch (e.Record.SourceReader)
                            {
                                case SectionDef.PORTABLE_BARCODE_HAND:
                                    bidirectional = e.LocalReaderRef.IsBidirectional;
                                    break;
                                case SectionDef.PORTABLE_BARCODE_FROM_HID:
                                    bidirectional = AppsLoader.LiteEngineConfig.isInternalReaderBidirectional;
                                    break;
                            }
                            if (bidirectional)
                            {
                                if (tempDir == Direction.DIRECTION_TIME_EXITING)
                                {
                                    finalDir = Direction.DIRECTION_TIME_ENTERING;
                                }
                                else if (tempDir == Direction.DIRECTION_TIME_ENTERING)
                                {
                                    finalDir = Direction.DIRECTION_TIME_EXITING;
                                }
                            }
                            break;
                        case RegistrationMode.TOUCH_ENTERING_EXITING:
                            finalDir = Direction.DIRECTION_TIME_ENTERING;
                            break;
                        case RegistrationMode.TOUCH_EXITING_ENTERING:
                            finalDir = Direction.DIRECTION_TIME_EXITING;
                            break;
                        case RegistrationMode.TOUCH_SELECT_ENTERING:
                            finalDir = Direction.DIRECTION_TIME_ENTERING;
                            break;
                        case RegistrationMode.TOUCH_SELECT_EXITING:
                            finalDir = Direction.DIRECTION_TIME_EXITING;
                            break;
                    }
                }
                e.Record.Direction = finalDir;
            }
            //--------------------------------------------------------------------

            switch (this.registrationState)
            {
                // ISTRUCTION MODE ----------------   
                case RegistrationState.REGISTRATION:
                case RegistrationState.REGISTRATION_ALTERNATE:
                case RegistrationState.REGISTRATION_REASON:

                    // Looked up by FilledIdTicket; the result can be null, and the code below
                    // guards each use of it.
                    Interfaces.TandA.Classes.SubjectBadge badge = Interfaces.TandA.ClassDBWrappers.SubjectsBadgesViewDBWrapper.GetOneByIdTicket(e.Record.FilledIdTicket);

                    // With NO_FILTER even a badge unknown to the database passes; every other
                    // filter mode rejects a null badge.
                    if (!IsBadgeAllowed(badge))
                    {
                        this.lblNotifications.Text = GetApplicationStringLocalized("badgeNotAllowed", "BADGE NOT ALLOWED");
                        this.resetUITimer.Retrigger();
                        Sounds.SystemBeep((BeepType) ZTConfiguration.Configuration.GetValueAsEnum(SectionDef.TANDA_MODE, ParamDef.BEEP_ERROR_TYPE, typeof(BeepType)));
                        return;
                    }

                    // Relays are switched before the transaction is sent, using the direction
                    // already rewritten above.
                    CloseRelays(e.Record.SourceReader, e.Record.Direction);

                    if (badge != null)
                    {
                        // Replaces the record's name for the message and printout; an unknown
                        // badge keeps whatever name the record already had.
                        e.Record.Name = $"{badge.Name} {badge.Surname}";

                    }


                    string informazione = string.Empty;

                    //insert stamp
                    string reason = string.Empty;
                    if (_selectedReason != null)
                    {
                        reason = _selectedReason.CodReason;
                    }

                    // The transaction uses IdTicket, while the database lookups above use
                    // FilledIdTicket.
                    ZTTransactionsManager.SendTransaction(e.Record.IdTicket, reason, e.Record.Direction, e.Record.TimeStamp);
                    
                    //Beep.
                    BeepType beep = 0;
                    switch (e.Record.Direction)
                    {
                        case Direction.DIRECTION_TIME_ENTERING:
                            beep = (BeepType)ZTConfiguration.Configuration.GetValueAsEnum(SectionDef.TANDA_MODE, ParamDef.BEEP_IN_TYPE, typeof(BeepType));
                            break;
                        case Direction.DIRECTION_TIME_EXITING:
                            beep = (BeepType)ZTConfiguration.Configuration.GetValueAsEnum(SectionDef.TANDA_MODE, ParamDef.BEEP_OUT_TYPE, typeof(BeepType));
                            break;
                    }
                    Sounds.SystemBeep(beep);

                    LogWriter.WriteLogEntry(Name + " stamp recorded: Record=" + e.Record.ToString() + ", Reason=" + reason);

                    //Print
                    if (ZTConfiguration.Configuration.GetValueAsList(SectionDef.TANDA_TICKET_PRINTER, ParamDef.TICKET_PRINTER_READERS_ENTITLED, typeof(SectionDef)).Contains(e.Record.SourceReader))
                    {
                        string condFilters = ZTConfiguration.Configuration.GetValue(SectionDef.TANDA_TICKET_PRINTER, ParamDef.TICKET_PRINT_REJECT_CAUSALS);
                        if (condFilters == string.Empty || (_selectedReason != null && condFilters.Split(new char[] { ' ' }).Contains(_selectedReason.CodReason)))
                        {
                            TandAPrint tp = new TandAPrint();
                            tp.LaunchPrintTandA(badge, e.Record, _selectedReason);
                        }
                    }
                    // PRINTER VENEZIA
                    if ((badge != null && badge.PendingNotifyNumber > 0) && (ZTConfiguration.Configuration.GetValueAsList(SectionDef.PRINTER_VENICE_BADGE_PRINTER, ParamDef.PRINTER_VENICE_SOURCE_READERS_ENTITLED, typeof(SectionDef))).Contains(e.Record.SourceReader))
                    {
                        this.lblNotifications.Text = GetApplicationStringLocalized("pleaseWait", "Please wait");
                        this.SetControlForNewState(RegistrationState.PLEASE_WAIT, true);
                        this.resetUITimer.Retrigger();
                        base.RequestNewWindow(typeof(TandAStampOkUI), _language, new object[] { e.Record, _selectedReason == null ? string.Empty : _selectedReason.DsReason, badge.PendingNotifyNumber });
                        return;
                    }

                    //display message.
                    informazione += e.Record.Name;
                    informazione += "\n";
                    informazione += GetApplicationStringLocalized("stamp", "Registered");

                    switch (e.Record.Direction)
                    {
                        case Direction.DIRECTION_NONE:
                        case Direction.DIRECTION_TIME_ENTERING:
                            informazione += " " + GetApplicationStringLocalized("entry", "Entry");
                            break;
                        case Direction.DIRECTION_TIME_EXITING:
                            informazione += " " + GetApplicationStringLocalized("exit", "Exit");
                            break;
                    }

                    informazione += " " + Localize.GetLocalizedDateTime(e.Record.TimeStamp, DateTimeFormat.HHmm);
                    if (_selectedReason != null)
                    {
                        informazione += "\n" + _selectedReason.DsReason;
                    }

                    // The reason applies to this one stamp only; the next read stamps without a
                    // reason unless one is chosen again.
                    this._selectedReason = null;

                    this.lblNotifications.Text = informazione;
                    // Serial HR readers get the same message echoed back, with line breaks
                    // replaced by '|' after the fixed prefix.
                    if (e.Record.SourceReader == SectionDef.HR_TO_SERIAL)
                    {
                        e.RemoteReaderRef.SendResponse("1,10;5;" + informazione.Replace("\n", "|"));
                    }

                    this.resetUITimer.Retrigger();
                    break;

                // The record goes to TandAReviewStampsUI; PLEASE_WAIT blocks further reads until a
                // new state is set.
                case RegistrationState.REGISTRATION_REVIEW://REVIEW STAMPS-------------------------------
                    badge = Interfaces.TandA.ClassDBWrappers.SubjectsBadgesViewDBWrapper.GetOneByIdTicket(e.Record.FilledIdTicket);
                    this.lblNotifications.Text = GetApplicationStringLocalized("pleaseWait", "Please wait");
                    this.SetControlForNewState(RegistrationState.PLEASE_WAIT, true);
                    this.resetUITimer.Retrigger();
                    base.RequestNewWindow(typeof(TandAReviewStampsUI), _language, new object[] { e.Record });
                    break;
                case RegistrationState.SERVICES_MENU:
                case RegistrationState.NONE:
                case RegistrationState.PLEASE_WAIT:

                    // Only an established connection counts as online; every anomaly or offline
                    // status takes the local-database branch.
                    bool onlineStatus = (ZTotemConnectionStatus.Status == ConnectionStatus.ONLINE_ZTOTEM_COMMUNICATION_ESTABLISHED);

                    if (onlineStatus)
                    {
                        // The reset timer is stopped so it cannot reset the screen while the HR
                        // portal call is in progress; the error paths below retrigger it.
                        resetUITimer.ForceStop();
                        this.lblNotifications.Text = GetApplicationStringLocalized("authenticationMessage", "accessing online services\nperforming user authentication ...");
                        Sounds.SystemBeep((BeepType) ZTConfiguration.Configuration.GetValueAsEnum(SectionDef.TANDA_MODE, ParamDef.BEEP_IN_TYPE, typeof(BeepType)));
                        
                        ZTWBSResponse<HRUser> hrResponse = CheckBadge.CheckHRPortalBadge(e.Record.IdTicket);
                        
                        // A failed lookup ends here unless both the loader-level and the
                        // record-level flags tested are set; in that case the flow continues with
                        // a blank HRUser. GENERIC_ERROR is shown as "badge not found" with the id,
                        // any other status with the response's formatted message.
                        if (hrResponse.Status != StatusValues.OK)
                        {
                            if(!AppsLoader.OkEDENRED || !e.Record.OkEDENRED)
                            {
                            if (hrResponse.Status == StatusValues.GENERIC_ERROR)
                            {
                                this.lblNotifications.Text = GetApplicationStringLocalized("badgeNotFound", "Badge not found") + ": " + e.Record.IdTicket;
                            }
                            else
                            {
                                this.lblNotifications.Text = hrResponse.FormattedErrorMessage;
                            }

                            Sounds.SystemBeep((BeepType) ZTConfiguration.Configuration.GetValueAsEnum(SectionDef.TANDA_MODE, ParamDef.BEEP_ERROR_TYPE, typeof(BeepType)));
                            this.resetUITimer.Retrigger();
                            return;
                        }
                        }
                        //user module initialization
                        HRUser user = null;
                        string user_language = string.Empty;
                        // The user's language is used only when a dictionary for it exists;
                        // otherwise it stays empty and OpenModule falls back to the configured
                        // default.
                        if (hrResponse.Status == StatusValues.OK)
                        {
                            user = hrResponse.DataContent;
                            user.SetEDENRED(e.Record.RawData, e.Record.OkEDENRED);
                            user.ExtAppFormattedBadge = e.Record.ToExtAppStringMessage();

                            if (user.LoginData != null && LanguageDictionary.AvailableDictionaries().Contains(user.LoginData.Language))
                            {
                                user_language = user.LoginData.Language;
                            }
                        }
                        else
                        {
                            user = new HRUser();
                            user.SetEDENRED(e.Record.RawData, e.Record.OkEDENRED);
                        }

                        LogWriter.WriteLogEntry("user data:" + user.print());
                        OpenModule(onlineStatus, user, user_language, e.Record);
                    }
                    else
                    {
                        // Offline the user is rebuilt from local badge, subject and employee rows,
                        // and no language is taken from the user.
                        this.lblNotifications.Text = GetApplicationStringLocalized("authenticationOfflineMessage", "accessing local services ...");
                        Sounds.SystemBeep((BeepType) ZTConfiguration.Configuration.GetValueAsEnum(SectionDef.TANDA_MODE, ParamDef.BEEP_IN_TYPE, typeof(BeepType)));

                        HRUser user = null;

                        Interfaces.TandA.Classes.SubjectBadge subject = Interfaces.TandA.ClassDBWrappers.SubjectsBadgesViewDBWrapper.GetOneByIdTicket(e.Record.FilledIdTicket);

                        if (subject != null)
                        {
                            Subject localSubject = subject.ToSubject();
                            Badge localBadge = subject.ToBadge();
                            // The employee is fetched by the subject's subcompany and subject ids.
                            Employee localemployee = Interfaces.TandA.ClassDBWrappers.EmployeesDbWrapper.GetOneEmployeeByIdSubcompIdSubject(localSubject.IdSubcomp, localSubject.IdSubject);
                            user = new HRUser(localBadge, localSubject, localemployee);
                        }
                        else
                        {
                            if(!AppsLoader.OkEDENRED || !e.Record.OkEDENRED)
                            { 
                            this.lblNotifications.Text = GetApplicationStringLocalized("badgeNotFound", "Badge not found") + ": " + e.Record.IdTicket;
                            Sounds.SystemBeep((BeepType) ZTConfiguration.Configuration.GetValueAsEnum(SectionDef.TANDA_MODE, ParamDef.BEEP_ERROR_TYPE, typeof(BeepType)));
                            this.resetUITimer.Retrigger();
                            return;
                        }
                            // Same exception as in the online branch: with both flags set an
                            // unknown badge proceeds with a blank user instead of being refused.
                            user = new HRUser();
                        }
                        user.SetEDENRED(e.Record.RawData, e.Record.OkEDENRED);
                        LogWriter.WriteLogEntry("user data:" + user.print());
                        
                        OpenModule(onlineStatus, user, string.Empty, e.Record);

                    }
                    break;
            }
        }

        /// <summary>
        /// Decides where an authenticated badge goes: a configured submenu opens the main menu,
        /// otherwise a module is license-checked and opened. Every refusal or failure ends with a
        /// message, an error beep and a timer retrigger so the screen resets.
        /// </summary>
        private void OpenModule(bool onlineKeepAlive, HRUser user, string user_language, BadgeReader.BadgeRecord badgeRecord)
        {
            // An empty language means no usable user language; the APP_C2C default language is
            // used instead.
            if (user_language.Length == 0)//then assign default dictionary language
            {
                user_language = ZTConfiguration.Configuration.GetValue(SectionDef.APP_C2C, ParamDef.DEFAULT_LANGUAGE);
            }
            HRAppData appData = new HRAppData(onlineKeepAlive);

            Enum submenu = null;
            Enum module = null;
            // The same START_MODULE_CARD_READ_PORTABLE value is parsed once as a SubMenuID and
            // once as a GenericModuleID; smartphones skip configuration and go to MODULE_TANDA.
            // Other form factors leave both null and nothing opens.
            switch(BspFormFactor.GetFormFactor())
            {
                case FormFactors.PORTABLE:
                case FormFactors.DESK:
                    submenu = ZTConfiguration.Configuration.GetValueAsEnum(SectionDef.GENERIC_FUNCTIONS, ParamDef.START_MODULE_CARD_READ_PORTABLE, typeof(SubMenuID));
                    module = ZTConfiguration.Configuration.GetValueAsEnum(SectionDef.GENERIC_FUNCTIONS, ParamDef.START_MODULE_CARD_READ_PORTABLE, typeof(GenericModuleID));
                    break;
                case FormFactors.SMARTPHONE:
                    module = GenericModuleID.MODULE_TANDA;
                    break;
            }

            // A non-null submenu takes precedence, and the module value parsed above is then not
            // used.
            if (submenu != null)
            {
                appData.SubMenu = (SubMenuID) submenu;
                base.RequestNewWindow(typeof(Applications.Home.MainMenuUI), user_language, new object[] { user, appData });
                return;
            }

            if (module != null)
            {
                ZTModule modul = base.GetModule((GenericModuleID)module);
                ApplicationModuleLicenseCheckResult result = modul.CheckEnabled(user, onlineKeepAlive);
                
                // Only OK lets the module open. Every other check result shows a refusal
                // and returns.
                if (result != ApplicationModuleLicenseCheckResult.OK)
                {
                    string informazione = string.Empty;
                    // A badge not enabled for use gets the short message; any other result fills
                    // the template. Example: MODULE_TANDA refused with result R reads "MODULE
                    // (MODULE_TANDA)\nNOT ALLOWED\n(R)" using the fallback text.
                    if (result == ApplicationModuleLicenseCheckResult.BADGE_NOT_ENABLED_FOR_USAGE)
                    {
                        informazione = GetApplicationStringLocalized("badgeNotAllowed", "BADGE NOT ALLOWED");
                    }
                    else
                    {
                        informazione = GetApplicationStringLocalized("moduleNotAllowed", "MODULE (<0>)\nNOT ALLOWED\n(<1>)").Replace("<0>", modul.ModuleId.ToString()).Replace("<1>", result.ToString());
                    }

                    this.lblNotifications.Text = informazione;
                    Sounds.SystemBeep((BeepType)ZTConfiguration.Configuration.GetValueAsEnum(SectionDef.TANDA_MODE, ParamDef.BEEP_ERROR_TYPE, typeof(BeepType)));
                    this.resetUITimer.Retrigger();
                    return;
                }

                string answer = string.Empty;
                // The module reports its outcome text through answer, which is shown only for the
                // four modules listed below.
                modul.OpenModuleAction(user, user_language, modul.AppData, badgeRecord, ref answer);
                
                try
                {
                    // The four listed modules show their answer text; any other module id shows
                    // the launch-error template with the error beep.
                    if (modul.ModuleId == GenericModuleID.MODULE_EXT_CERT || modul.ModuleId == GenericModuleID.MODULE_TGA || modul.ModuleId == GenericModuleID.MODULE_TANDA || modul.ModuleId == GenericModuleID.MODULE_DOC_MGMT)
                    {
                        this.lblNotifications.Text = answer;
                    }
                    else
                    {
                        this.lblNotifications.Text = GetApplicationStringLocalized("moduleInitError", "UNABLE TO LAUNCH\nMODULE (<0>)").Replace("<0>", modul.ModuleId.ToString());
                        Sounds.SystemBeep((BeepType)ZTConfiguration.Configuration.GetValueAsEnum(SectionDef.TANDA_MODE, ParamDef.BEEP_ERROR_TYPE, typeof(BeepType)));
                    }
                    // If the form is disposed before these label writes, the
                    // ObjectDisposedException is swallowed and nothing is shown.
                    this.resetUITimer.Retrigger();
                }
                catch (ObjectDisposedException)
                { }
            }
        }

        /// <summary>
        /// Shows the reader's error text with the error beep and restarts the reset countdown;
        /// ignored during PLEASE_WAIT, and a disposed form is tolerated.
        /// </summary>
        private void BadgeReaders_ErrorReceived(BadgeErrorEventArgs e)
        {
            if (this.registrationState == RegistrationState.PLEASE_WAIT)
            {
                return;
            }

            try 
            {
                this.lblNotifications.Text = e.ErrorMessage;
                Sounds.SystemBeep((BeepType) ZTConfiguration.Configuration.GetValueAsEnum(SectionDef.TANDA_MODE, ParamDef.BEEP_ERROR_TYPE, typeof(BeepType)));
                this.resetUITimer.Retrigger();
            }
            catch (ObjectDisposedException)
            { }
        }

        /// <summary>
        /// Shows a message pushed by a reader and sets how long it stays before reset.
        /// </summary>
        private void LiteReaders_MessageReceived(LiteMessageEventArgs e)
        {
            try 
            { //feedback of 52200 message on 51000 protocol
                this.lblNotifications.Text = e.Message.Text;
                
                int baseTimeout = ZTConfiguration.Configuration.GetValueAsInt(SectionDef.TANDA_MODE, ParamDef.TIMEOUT_RUP) * 1000;
                int maxTimeout = ZTConfiguration.Configuration.GetValueAsInt(SectionDef.SHOW_MESSAGE, ParamDef.MSG_MAX_TIMEOUT) * 1000;

                // Example with TIMEOUT_RUP 10 and MSG_MAX_TIMEOUT 30: a message timeout of 0 gives
                // 30000, 5000 gives 10000, 20000 gives 20000. The message's own value is compared
                // directly with the millisecond figures.
                int timeout = (e.Message.Timeout == 0 ? maxTimeout : (e.Message.Timeout > baseTimeout ? e.Message.Timeout : baseTimeout));
                this.resetUITimer.Retrigger(timeout);
            }
            catch (ObjectDisposedException)
            { }
        }

        /// <summary>
        /// Non-forced switch: calling it with the current state does nothing.
        /// </summary>
        private void SetControlForNewState(RegistrationState newState)
        {
            SetControlForNewState(newState, false);
        }
        /// <summary>
        /// Applies a state in two passes: first the base button and caption layout for the
        /// registration mode and form factor, then state-specific changes. A call with the current
        /// state is ignored unless forced.
        /// </summary>
        private void SetControlForNewState(RegistrationState newState, bool forced)
        {
            if (newState != this.registrationState || forced)
            {
                // The mode layout is skipped for SERVICES_MENU unless OkGTL, because the
                // services-menu case below hides the direction buttons anyway.
                if (newState != RegistrationState.SERVICES_MENU || OkGTL)
                {
                    // On desk and portable devices the auto and QR modes show check-in and
                    // check-out arrows left and right with review in the middle, QR with the sides
                    // swapped; the four touch modes show one arrow in the middle and review on the
                    // left, hiding btnRight. Smartphones always show left and right buttons.
                    switch (registrationMode)
                    {
                        case RegistrationMode.TOUCH_AUTO_DIRECTION:
                            switch (BspFormFactor.GetFormFactor())
                            {
                                case FormFactors.SMARTPHONE:
                                    this.btnLeft.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_ARROW_CHECKIN;
                                    this.btnRight.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_ARROW_CHECKOUT;
                                    this.btnLeft.Visible = true;
                                    this.btnRight.Visible = true;
                                    if (directionLabels)
                                    {
                                        this.lblCaptionLeft.Text = Localize.GetStringLocalized("GLOBAL", "entry", "Entry");
                                        this.lblCaptionLeft.HexForeColor = "#54-54-54";
                                        this.lblCaptionRight.Text = Localize.GetStringLocalized("GLOBAL", "exit", "Exit");
                                        this.lblCaptionRight.HexForeColor = "#BC-35-00";
                                        this.lblCaptionLeft.Visible = true;
                                        this.lblCaptionRight.Visible = true;
                                    }
                                    break;
                                case FormFactors.DESK:
                                case FormFactors.PORTABLE:
                                    this.btnLeft.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_ARROW_CHECKIN;
                                    this.btnRight.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_ARROW_CHECKOUT;
                                    this.btnMiddle.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_QRCODE_REVIEW;
                                    
                                    this.btnLeft.Visible = true;
                                    // The review button is hidden in the services menu, which is
                                    // only laid out here when OkGTL is set.
                                    this.btnMiddle.Visible = newState != RegistrationState.SERVICES_MENU;
                                    this.btnRight.Visible = true;
                                    if (directionLabels)
                                    {
                                        this.lblCaptionLeft.Text = Localize.GetStringLocalized("GLOBAL", "entry", "Entry");
                                        this.lblCaptionLeft.HexForeColor = "#54-54-54";
                                        this.lblCaptionRight.Text = Localize.GetStringLocalized("GLOBAL", "exit", "Exit");
                                        this.lblCaptionRight.HexForeColor = "#BC-35-00";
                                        this.lblCaptionLeft.Visible = true;
                                        this.lblCaptionMiddle.Visible = false;
                                        this.lblCaptionRight.Visible = true;
                                    }
                                    break;
                            }
                            break;
                        case RegistrationMode.QRCODE_AUTO_DIRECTION:
                            switch (BspFormFactor.GetFormFactor())
                            {
                                case FormFactors.SMARTPHONE:
                                    this.btnLeft.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_ARROW_CHECKOUT;
                                    this.btnRight.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_ARROW_CHECKIN;
                                    this.btnLeft.Visible = true;
                                    this.btnRight.Visible = true;
                                    if (directionLabels)
                                    {
                                        this.lblCaptionLeft.Text = Localize.GetStringLocalized("GLOBAL", "exit", "Exit");
                                        this.lblCaptionLeft.HexForeColor = "#BC-35-00";
                                        this.lblCaptionRight.Text = Localize.GetStringLocalized("GLOBAL", "entry", "Entry");
                                        this.lblCaptionRight.HexForeColor = "#54-54-54";
                                        this.lblCaptionLeft.Visible = true;
                                        this.lblCaptionRight.Visible = true;
                                    }
                                    break;
                                case FormFactors.DESK:
                                case FormFactors.PORTABLE:
                                    this.btnLeft.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_ARROW_CHECKOUT;
                                    this.btnRight.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_ARROW_CHECKIN;
                                    this.btnMiddle.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_QRCODE_REVIEW;
                                    
                                    this.btnLeft.Visible = true;
                                    this.btnMiddle.Visible = newState != RegistrationState.SERVICES_MENU;
                                    this.btnRight.Visible = true;
                                    if (directionLabels)
                                    {
                                        this.lblCaptionLeft.Text = Localize.GetStringLocalized("GLOBAL", "exit", "Exit");
                                        this.lblCaptionLeft.HexForeColor = "#BC-35-00";
                                        this.lblCaptionRight.Text = Localize.GetStringLocalized("GLOBAL", "entry", "Entry");
                                        this.lblCaptionRight.HexForeColor = "#54-54-54";
                                        this.lblCaptionLeft.Visible = true;
                                        this.lblCaptionMiddle.Visible = false;
                                        this.lblCaptionRight.Visible = true;
                                    }
                                    break;
                            }
                            break;
                        case RegistrationMode.TOUCH_EXITING_ENTERING:
                            switch (BspFormFactor.GetFormFactor())
                            {
                                case FormFactors.SMARTPHONE:
                                    this.btnLeft.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_ARROW_CHECKOUT;
                                    this.btnRight.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_ARROW_CHECKOUT;
                                    
                                    this.btnLeft.Visible = true;
                                    this.btnRight.Visible = true;
                                    if (directionLabels)
                                    {
                                        this.lblCaptionLeft.Text = this.lblCaptionRight.Text = Localize.GetStringLocalized("GLOBAL", "exit", "Exit");
                                        this.lblCaptionLeft.HexForeColor = this.lblCaptionRight.HexForeColor = "#BC-35-00";
                                        this.lblCaptionLeft.Visible = true;
                                        this.lblCaptionRight.Visible = true;
                                    }
                                    break;
                                case FormFactors.DESK:
                                case FormFactors.PORTABLE:
                                    this.btnLeft.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_QRCODE_REVIEW;
                                    this.btnMiddle.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_ARROW_CHECKOUT;
                                    
                                    this.btnLeft.Visible = newState != RegistrationState.SERVICES_MENU;
                                    this.btnMiddle.Visible = true;
                                    this.btnRight.Visible = false;
                                    if (directionLabels)
                                    {
                                        this.lblCaptionMiddle.Text = Localize.GetStringLocalized("GLOBAL", "exit", "Exit");
                                        this.lblCaptionMiddle.HexForeColor = "#BC-35-00";
                                        this.lblCaptionLeft.Visible = false;
                                        this.lblCaptionMiddle.Visible = true;
                                        this.lblCaptionRight.Visible = false;
                                    }
                                    break;
                            }
                            break;
                        case RegistrationMode.TOUCH_SELECT_ENTERING:
                            switch (BspFormFactor.GetFormFactor())
                            {
                                case FormFactors.SMARTPHONE:
                                    this.btnLeft.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_ARROW_CHECKIN;
                                    this.btnRight.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_ARROW_CHECKIN;
                                    
                                    this.btnLeft.Visible = true;
                                    this.btnRight.Visible = true;
                                    if (directionLabels)
                                    {
                                        this.lblCaptionLeft.Text = this.lblCaptionRight.Text = Localize.GetStringLocalized("GLOBAL", "entry", "Entry");
                                        this.lblCaptionLeft.HexForeColor = this.lblCaptionRight.HexForeColor = "#54-54-54";
                                        this.lblCaptionLeft.Visible = true;
                                        this.lblCaptionRight.Visible = true;
                                    }
                                    break;
                                case FormFactors.DESK:
                                case FormFactors.PORTABLE:
                                    this.btnLeft.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_QRCODE_REVIEW;
                                    this.btnMiddle.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_ARROW_CHECKIN;
                                    
                                    this.btnLeft.Visible = newState != RegistrationState.SERVICES_MENU;
                                    this.btnMiddle.Visible = true;
                                    this.btnRight.Visible = false;
                                    if (directionLabels)
                                    {
                                        this.lblCaptionMiddle.Text = Localize.GetStringLocalized("GLOBAL", "entry", "Entry");
                                        this.lblCaptionMiddle.HexForeColor = "#54-54-54";
                                        this.lblCaptionLeft.Visible = false;
                                        this.lblCaptionMiddle.Visible = true;
                                        this.lblCaptionRight.Visible = false;
                                    }
                                    break;
                            }
                            break;
                        case RegistrationMode.TOUCH_SELECT_EXITING:
                            switch (BspFormFactor.GetFormFactor())
                            {
                                case FormFactors.SMARTPHONE:
                                    this.btnLeft.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_ARROW_CHECKOUT;
                                    this.btnRight.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_ARROW_CHECKOUT;
                            
                                    this.btnLeft.Visible = true;
                                    this.btnRight.Visible = true;
                                    if (directionLabels)
                                    {
                                        this.lblCaptionLeft.Text = this.lblCaptionRight.Text = Localize.GetStringLocalized("GLOBAL", "exit", "Exit");
                                        this.lblCaptionLeft.HexForeColor = this.lblCaptionRight.HexForeColor = "#BC-35-00";
                                        this.lblCaptionLeft.Visible = true;
                                        this.lblCaptionRight.Visible = true;
                                    }
                                    break;
                                case FormFactors.DESK:
                                case FormFactors.PORTABLE:
                                    this.btnLeft.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_QRCODE_REVIEW;
                                    this.btnMiddle.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_ARROW_CHECKOUT;
                                    
                                    this.btnLeft.Visible = newState != RegistrationState.SERVICES_MENU;
                                    this.btnMiddle.Visible = true;
                                    this.btnRight.Visible = false;
                                    if (directionLabels)
                                    {
                                        this.lblCaptionMiddle.Text = Localize.GetStringLocalized("GLOBAL", "exit", "Exit");
                                        this.lblCaptionMiddle.HexForeColor = "#BC-35-00";
                                        this.lblCaptionLeft.Visible = false;
                                        this.lblCaptionMiddle.Visible = true;
                                        this.lblCaptionRight.Visible = false;
                                    }
                                    break;
                            }
                            break;
                        case RegistrationMode.TOUCH_ENTERING_EXITING:
                            switch (BspFormFactor.GetFormFactor())
                            {
                                case FormFactors.SMARTPHONE:
                                    this.btnLeft.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_ARROW_CHECKIN;
                                    this.btnRight.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_ARROW_CHECKIN;
                                    
                                    this.btnLeft.Visible = true;
                                    this.btnRight.Visible = true;
                                    if (directionLabels)
                                    {
                                        this.lblCaptionLeft.Text = this.lblCaptionRight.Text = Localize.GetStringLocalized("GLOBAL", "entry", "Entry");
                                        this.lblCaptionLeft.HexForeColor = this.lblCaptionRight.HexForeColor = "#54-54-54";
                                        this.lblCaptionLeft.Visible = true;
                                        this.lblCaptionRight.Visible = true;
                                    }
                                    break;
                                case FormFactors.DESK:
                                case FormFactors.PORTABLE:
                                    this.btnLeft.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_QRCODE_REVIEW;
                                    this.btnMiddle.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_ARROW_CHECKIN;
                                    
                                    this.btnLeft.Visible = newState != RegistrationState.SERVICES_MENU;
                                    this.btnMiddle.Visible = true;
                                    this.btnRight.Visible = false;
                                    if (directionLabels)
                                    {
                                        this.lblCaptionMiddle.Text = Localize.GetStringLocalized("GLOBAL", "entry", "Entry");
                                        this.lblCaptionMiddle.HexForeColor = "#54-54-54";
                                        this.lblCaptionLeft.Visible = false;
                                        this.lblCaptionMiddle.Visible = true;
                                        this.lblCaptionRight.Visible = false;
                                    }
                                    break;
                            }
                            break;
                    }
                }
                // State-specific pass; states with no case here keep the mode layout from the
                // first pass unchanged.
                switch (BspFormFactor.GetFormFactor())
                {
                    case FormFactors.SMARTPHONE:
                        switch (newState)
                        {
                            // On smartphones the reasons button is not shown for these states, and
                            // REGISTRATION_REASON and REGISTRATION_REVIEW have no smartphone case.
                            case RegistrationState.NONE:
                            case RegistrationState.REGISTRATION:
                                this.lblNotifications.Text = string.Empty;
                                this._selectedReason = null;
                                break;
                            // Flips both smartphone arrows and captions to the opposite direction
                            // from the first pass, matching the direction forced on barcode reads
                            // in REGISTRATION_ALTERNATE.
                            case RegistrationState.REGISTRATION_ALTERNATE:
                                if (registrationMode == RegistrationMode.TOUCH_ENTERING_EXITING)
                                {
                                    btnLeft.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_ARROW_CHECKOUT;
                                    btnRight.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_ARROW_CHECKOUT;
                                    if (directionLabels)
                                    {
                                        lblCaptionLeft.Text = lblCaptionRight.Text = Localize.GetStringLocalized("GLOBAL", "exit", "Exit");
                                        lblCaptionLeft.HexForeColor = lblCaptionRight.HexForeColor = "#BC-35-00";
                                    }
                                }
                                else if (registrationMode == RegistrationMode.TOUCH_EXITING_ENTERING)
                                {
                                    btnLeft.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_ARROW_CHECKIN;
                                    btnRight.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_ARROW_CHECKIN;
                                    if (directionLabels)
                                    {
                                        lblCaptionLeft.Text = lblCaptionRight.Text = Localize.GetStringLocalized("GLOBAL", "entry", "Entry");
                                        lblCaptionLeft.HexForeColor = lblCaptionRight.HexForeColor = "#54-54-54";
                                    }
                                }
                                btnLeft.Visible = true;
                                btnRight.Visible = true;
                                if (directionLabels)
                                {
                                    lblCaptionLeft.Visible = true;
                                    lblCaptionRight.Visible = true;
                                }
                                btnReasons.Visible = false;
                                break;
                            case RegistrationState.SERVICES_MENU:
                                // With OkGTL the direction buttons laid out above stay visible;
                                // otherwise all three are hidden.
                                if (!OkGTL)
                                {
                                    btnLeft.Visible = false;
                                    btnRight.Visible = false;
                                    btnMiddle.Visible = false;
                                }
                                btnReasons.Visible = false;
                                this.lblNotifications.Text = GetApplicationStringLocalized("pleaseReadBadge", "Please read your badge");
                                this._selectedReason = null;
                                if (directionLabels)
                                {
                                    lblCaptionLeft.Visible = false;
                                    lblCaptionRight.Visible = false;
                                    lblCaptionMiddle.Visible = false;
                                }
                                break;
                            case RegistrationState.PLEASE_WAIT:
                                btnLeft.Visible = false;
                                btnRight.Visible = false;
                                btnMiddle.Visible = false;
                                btnReasons.Visible = false;
                                if (directionLabels)
                                {
                                    lblCaptionLeft.Visible = false;
                                    lblCaptionRight.Visible = false;
                                    lblCaptionMiddle.Visible = false;
                                }
                                break;
                        }
                        break;
                    case FormFactors.DESK:
                    case FormFactors.PORTABLE:
                        switch (newState)
                        {
                            case RegistrationState.NONE:
                            case RegistrationState.REGISTRATION:
                                // The reasons button appears only when the reasons table has at
                                // least one row.
                                this.btnReasons.Visible = Interfaces.TandA.ClassDBWrappers.ReasonsDbWrapper.GetCount() > 0;
                                this.lblNotifications.Text = string.Empty;
                                this._selectedReason = null;
                                break;
                            case RegistrationState.REGISTRATION_REASON:
                                this.btnReasons.Visible = Interfaces.TandA.ClassDBWrappers.ReasonsDbWrapper.GetCount() > 0;
                                // _selectedReason must be non-null here; OnLoad enters this state
                                // only when a reason was passed to the constructor.
                                this.lblNotifications.Text = this._selectedReason.DsReason + "\n" + GetApplicationStringLocalized("pleaseReadBadge", "Please read your badge");
                                break;
                            case RegistrationState.REGISTRATION_ALTERNATE:
                                // Replaces the middle arrow and caption with the opposite
                                // direction; the left review button keeps its first-pass
                                // visibility.
                                if (registrationMode == RegistrationMode.TOUCH_ENTERING_EXITING)
                                {
                                    this.btnMiddle.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_ARROW_CHECKOUT;
                                    if (directionLabels)
                                    {
                                        this.lblCaptionMiddle.Text = Localize.GetStringLocalized("GLOBAL", "exit", "Exit");
                                        this.lblCaptionMiddle.HexForeColor = "#BC-35-00";
                                    }
                                }
                                else if (registrationMode == RegistrationMode.TOUCH_EXITING_ENTERING)
                                {
                                    this.btnMiddle.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_ARROW_CHECKIN;
                                    if (directionLabels)
                                    {
                                        this.lblCaptionMiddle.Text = Localize.GetStringLocalized("GLOBAL", "entry", "Entry");
                                        this.lblCaptionMiddle.HexForeColor = "#54-54-54";
                                    }
                                }
                                this.btnMiddle.Visible = true;
                                if (directionLabels)
                                {
                                    this.lblCaptionMiddle.Visible = true;
                                }
                                this.btnReasons.Visible = Interfaces.TandA.ClassDBWrappers.ReasonsDbWrapper.GetCount() > 0;
                                break;
                            case RegistrationState.REGISTRATION_REVIEW:
                                // In touch modes the left button is the way back out of review and
                                // the middle one is hidden; in the other modes the middle button
                                // stays as the way back.
                                this.btnLeft.Visible = registrationMode == RegistrationMode.TOUCH_ENTERING_EXITING || registrationMode == RegistrationMode.TOUCH_EXITING_ENTERING || registrationMode == RegistrationMode.TOUCH_SELECT_ENTERING || registrationMode == RegistrationMode.TOUCH_SELECT_EXITING;
                                this.btnRight.Visible = false;
                                this.btnMiddle.Visible = !(registrationMode == RegistrationMode.TOUCH_ENTERING_EXITING || registrationMode == RegistrationMode.TOUCH_EXITING_ENTERING || registrationMode == RegistrationMode.TOUCH_SELECT_ENTERING || registrationMode == RegistrationMode.TOUCH_SELECT_EXITING);
                                this.btnReasons.Visible = false;
                                this.lblNotifications.Text = GetApplicationStringLocalized("pleaseReadBadge", "Please read your badge");
                                this._selectedReason = null;
                                if (directionLabels)
                                {
                                    lblCaptionLeft.Visible = false;
                                    lblCaptionRight.Visible = false;
                                    lblCaptionMiddle.Visible = false;
                                }
                                break;
                            case RegistrationState.SERVICES_MENU:
                                if (!OkGTL)
                                {
                                    btnLeft.Visible = false;
                                    btnRight.Visible = false;
                                    btnMiddle.Visible = false;
                                }
                                this.btnReasons.Visible = false;
                                this.lblNotifications.Text = GetApplicationStringLocalized("pleaseReadBadge", "Please read your badge");
                                this._selectedReason = null;
                                if (directionLabels)
                                {
                                    lblCaptionLeft.Visible = false;
                                    lblCaptionRight.Visible = false;
                                    lblCaptionMiddle.Visible = false;
                                }
                                break;
                            case RegistrationState.PLEASE_WAIT:

                                this.btnLeft.Visible = false;
                                this.btnRight.Visible = false;
                                this.btnMiddle.Visible = false;
                                this.btnReasons.Visible = false;
                                if (directionLabels)
                                {
                                    lblCaptionLeft.Visible = false;
                                    lblCaptionRight.Visible = false;
                                    lblCaptionMiddle.Visible = false;
                                }
                                break;
                        }
                        break;
                }
                // Repaints before the state is stored, so the new layout shows at once.
                this.Refresh();

                // Entering a non-default state starts or restarts the reset countdown; entering
                // the default state leaves a running countdown alone, and its expiry simply forces
                // the default state again.
                if (newState != _defaultState)
                {
                    resetUITimer.Retrigger();
                }
                this.registrationState = newState;
                // Every state change cancels any keyboard entry in progress by hiding the label
                // and emptying the buffer.
                this.readBufferLabel.Visible = false;
                this.readBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Called at load and on every clock tick. Smartphones show the full date in one label and
        /// blank the day label; desk and portable devices split weekday and date.
        /// </summary>
        private void SetTime()
        {
            switch (BspFormFactor.GetFormFactor())
            {
                case FormFactors.SMARTPHONE:
                    this.lblDay.Text = string.Empty;
                    this.lblDate.Text = CommonUtilities.Localization.Localize.GetLocalizedDateTime(DateTime.Now, DateTimeFormat.dddd_d_MMMM_yyyy);
                    break;
                case FormFactors.DESK:
                case FormFactors.PORTABLE:
                    this.lblDay.Text = Localize.GetFormattedDateTime(DateTime.Now, "dddd");
                    this.lblDate.Text = CommonUtilities.Localization.Localize.GetLocalizedDateTime(DateTime.Now, DateTimeFormat.dd_MMMM_yyyy);
                    break;
            }

            // Time formats come from the localized strings, with "hh:mm" and "tt" as fallbacks, so
            // the hour and the AM/PM marker sit in separate labels.
            this.lblTime.Text = Localize.GetFormattedDateTime(DateTime.Now, Localize.GetStringLocalized("TandA", "lblTimeFormat1", "hh:mm"));
            this.lblTime2.Text = Localize.GetFormattedDateTime(DateTime.Now, Localize.GetStringLocalized("TandA", "lblTimeFormat2", "tt"));
            
            // The header icon is only reassigned on a change; if the very first status equals the
            // field's default enum value, the icon hidden in the constructor stays hidden.
            if (lastConnectionStatus != ZTotemConnectionStatus.Status)
            {
                if (ZTotemConnectionStatus.Status == ConnectionStatus.ANOMALY_ZTOTEM_COMMUNICATION_EMERGENCY)
                {
                    btnHeaderDx2.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ANOMALIA_ANOMALIA_EMERGENZA_21;
                    btnHeaderDx2.Visible = true;
                }
                else if (ZTotemConnectionStatus.Status == ConnectionStatus.ANOMALY_ZTOTEM_COMMUNICATION_MAINTENANCE)
                {
                    btnHeaderDx2.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ANOMALIA_ANOMALIA_MANUT_21;
                    btnHeaderDx2.Visible = true;
                }
                else if (ZTotemConnectionStatus.Status != ConnectionStatus.ONLINE_ZTOTEM_COMMUNICATION_ESTABLISHED)
                {
                    btnHeaderDx2.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_WIDGET_OFFLINE;
                    btnHeaderDx2.Visible = true;
                }
                else
                {
                    btnHeaderDx2.Visible = false;
                }

                lastConnectionStatus = ZTotemConnectionStatus.Status;
            }
        }

        /// <summary>
        /// Checks run in order: NO_FILTER passes everything, including unknown badges; otherwise a
        /// null subject or one without OkPres fails, and ACTIVE_WHITELIST additionally requires
        /// IsWhiteListed. Any other filter mode passes once OkPres holds.
        /// </summary>
        private bool IsBadgeAllowed(Interfaces.TandA.Classes.SubjectBadge subject)
        {
            BadgeFilterMode filterMode = (BadgeFilterMode)ZTConfiguration.Configuration.GetValueAsEnum(SectionDef.TANDA_MODE, ParamDef.BADGE_FILTER_MODE, typeof(BadgeFilterMode));
            if (filterMode == BadgeFilterMode.NO_FILTER)
            {
                return true;
            }
            if (subject == null)
            {
                return false;
            }
            if (!subject.OkPres)
            {
                return false;
            }
            if (filterMode == BadgeFilterMode.ACTIVE_WHITELIST && !subject.IsWhiteListed)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// SECOND_LITE_ZERO is accepted in every state. NONE and PLEASE_WAIT have no list, so the
        /// empty list rejects every other reader.
        /// </summary>
        private bool IsReaderAllowed(SectionDef sourceReader)
        {
            if (sourceReader == SectionDef.SECOND_LITE_ZERO)
            { //feedback of 52200 message on 51000 protocol
                return true;
            }

            List<object> extarnalReadersEntitled = new List<object>();
            switch (this.registrationState)
            {
                case RegistrationState.REGISTRATION:
                case RegistrationState.REGISTRATION_ALTERNATE:
                    extarnalReadersEntitled = ZTConfiguration.Configuration.GetValueAsList(SectionDef.EXTERN_READER_REGISTRATION_SCENARIOS, ParamDef.EXTERN_READER_INSTRUCTION_MODE_SCENARIO_ALLOWED, typeof(SectionDef));
                    break;
                case RegistrationState.REGISTRATION_REASON:
                    extarnalReadersEntitled = ZTConfiguration.Configuration.GetValueAsList(SectionDef.EXTERN_READER_REGISTRATION_SCENARIOS, ParamDef.EXTERN_READER_SELECT_REASON_SCENARIO_ALLOWED, typeof(SectionDef));
                    break;
                case RegistrationState.REGISTRATION_REVIEW:
                    extarnalReadersEntitled = ZTConfiguration.Configuration.GetValueAsList(SectionDef.EXTERN_READER_REGISTRATION_SCENARIOS, ParamDef.EXTERN_READER_REVIEW_STAMPS_SCENARIO_ALLOWED, typeof(SectionDef));
                    break;
                case RegistrationState.SERVICES_MENU:
                    extarnalReadersEntitled = ZTConfiguration.Configuration.GetValueAsList(SectionDef.EXTERN_READER_REGISTRATION_SCENARIOS, ParamDef.EXTERN_READER_SERVICES_MENU_SCENARIO_ALLOWED, typeof(SectionDef));
                    break;
            }
            
            return extarnalReadersEntitled.Contains(sourceReader);
        }

        /// <summary>
        /// The direction chooses whether the entering or the exiting reader list is read for each
        /// relay section; a reader found in section 1's list closes relay 1, and one found in
        /// section 2's list closes relay 2, each with its configured ACTIVE_RELAY value.
        /// DIRECTION_NONE leaves both lists empty, so no relay moves.
        /// </summary>
        private void CloseRelays(SectionDef reader, Direction direction)
        {
            int activeRelayEntering = 0;
            List<object> readersEntitledEntering = new List<object>();

            int activeRelayExiting = 0;
            List<object> readersEntitledExiting = new List<object>();

            if (direction == Direction.DIRECTION_TIME_ENTERING)
            {
                activeRelayEntering = ZTConfiguration.Configuration.GetValueAsInt(SectionDef.RELAY_CLOSE_1, ParamDef.ACTIVE_RELAY);
                readersEntitledEntering = ZTConfiguration.Configuration.GetValueAsList(SectionDef.RELAY_CLOSE_1, ParamDef.READERS_ENTITLED_ENTERING, typeof(SectionDef));
                activeRelayExiting = ZTConfiguration.Configuration.GetValueAsInt(SectionDef.RELAY_CLOSE_2, ParamDef.ACTIVE_RELAY);
                readersEntitledExiting = ZTConfiguration.Configuration.GetValueAsList(SectionDef.RELAY_CLOSE_2, ParamDef.READERS_ENTITLED_ENTERING, typeof(SectionDef));
            }
            else if (direction == Direction.DIRECTION_TIME_EXITING)
            {
                activeRelayEntering = ZTConfiguration.Configuration.GetValueAsInt(SectionDef.RELAY_CLOSE_1, ParamDef.ACTIVE_RELAY);
                readersEntitledEntering = ZTConfiguration.Configuration.GetValueAsList(SectionDef.RELAY_CLOSE_1, ParamDef.READERS_ENTITLED_EXITING, typeof(SectionDef));
                activeRelayExiting = ZTConfiguration.Configuration.GetValueAsInt(SectionDef.RELAY_CLOSE_2, ParamDef.ACTIVE_RELAY);
                readersEntitledExiting = ZTConfiguration.Configuration.GetValueAsList(SectionDef.RELAY_CLOSE_2, ParamDef.READERS_ENTITLED_EXITING, typeof(SectionDef));
            }

            if (readersEntitledEntering.Contains(reader))
            {
                BspRelais.CloseRelay(1, activeRelayEntering);
            }
            if (readersEntitledExiting.Contains(reader))
            {
                BspRelais.CloseRelay(2, activeRelayExiting);
            }
        }

        /// <summary>
        /// Marks every key as handled. The Ctrl+Shift+B check precedes the letter mapping, so that
        /// chord never types a 'B'.
        /// </summary>
        protected void TandAMainUI_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                e.Handled = true;
                if (e.Control && e.Shift && e.KeyCode == Keys.B)
                {
                    this.readBuffer = string.Empty;
                    // Toggling clears the buffer first, so reopening the label always starts from
                    // an empty entry.
                    this.readBufferLabel.Visible = !readBufferLabel.Visible;
                    RefreshReadBuffer();
                    return;
                }
                else if (e.KeyData == Keys.Back)
                {
                    // Backspace flips the direction in the two touch entering/exiting modes even
                    // while the buffer label is hidden.
                    if (registrationMode == RegistrationMode.TOUCH_ENTERING_EXITING || registrationMode == RegistrationMode.TOUCH_EXITING_ENTERING)
                    {
                        if (this.registrationState == RegistrationState.REGISTRATION_ALTERNATE)
                        {
                            SetControlForNewState(RegistrationState.REGISTRATION);
                        }
                        else if (this.registrationState == RegistrationState.REGISTRATION)
                        {
                            SetControlForNewState(RegistrationState.REGISTRATION_ALTERNATE);
                        }
                    }
                    return;
                }
                else if (!readBufferLabel.Visible)
                {
                    return;
                }
                else if (e.KeyData == Keys.Enter)//parte le letture da tastiera
                {
                    // The buffer is emptied and hidden before the read is triggered, so the label
                    // is already reset when the read is handled.
                    string badgetag = readBuffer;
                    readBuffer = string.Empty;
                    readBufferLabel.Visible = false;
                    RefreshReadBuffer();
                    BadgeReaders.TriggerKeyboardRead(badgetag, direction, true);
                    return;
                }
                else if (e.KeyData == Keys.Escape)// svuota l'uid
                {
                    // The label is hidden here, so the RefreshReadBuffer call after the branches
                    // returns without redrawing.
                    readBuffer = string.Empty;
                    readBufferLabel.Visible = false;
                }
                else if (e.KeyData == Keys.Tab) // cambia la dir
                {
                    direction = (direction == Direction.DIRECTION_TIME_ENTERING ? Direction.DIRECTION_TIME_EXITING : Direction.DIRECTION_TIME_ENTERING);
                }
                else
                {
                    // Only A-F and digits from either keyboard row or the keypad are kept; any
                    // other key leaves key at '\0' and is dropped. Example: typing 1, A, Q gives a
                    // buffer of "1A".
                    char key = '\0';
                    switch (e.KeyCode)
                    {
                        case Keys.A: key = 'A'; break;
                        case Keys.B: key = 'B'; break;
                        case Keys.C: key = 'C'; break;
                        case Keys.D: key = 'D'; break;
                        case Keys.E: key = 'E'; break;
                        case Keys.F: key = 'F'; break;
                        case Keys.D0: case Keys.NumPad0: key = '0'; break;
                        case Keys.D1: case Keys.NumPad1: key = '1'; break;
                        case Keys.D2: case Keys.NumPad2: key = '2'; break;
                        case Keys.D3: case Keys.NumPad3: key = '3'; break;
                        case Keys.D4: case Keys.NumPad4: key = '4'; break;
                        case Keys.D5: case Keys.NumPad5: key = '5'; break;
                        case Keys.D6: case Keys.NumPad6: key = '6'; break;
                        case Keys.D7: case Keys.NumPad7: key = '7'; break;
                        case Keys.D8: case Keys.NumPad8: key = '8'; break;
                        case Keys.D9: case Keys.NumPad9: key = '9'; break;
                    }
                    if (key > '\0')
                    {
                        readBuffer += key;
                    }
                }
                RefreshReadBuffer();
            }
            catch (ObjectDisposedException)
            { }
        }

        /// <summary>
        /// Draws the direction enum name and the buffer, for example "DIRECTION_TIME_ENTERING 1A".
        /// Retriggering the reset timer keeps it from hiding the label in the middle of typing, and
        /// DoEvents repaints at once.
        /// </summary>
        private void RefreshReadBuffer()
        {
            if (readBufferLabel.Visible == false)
            {
                return;
            }

            readBufferLabel.Text = string.Format("{0} {1}", direction, readBuffer);
            readBufferLabel.BringToFront();
            this.resetUITimer.Retrigger();
            Application.DoEvents();
        }

        /// <summary>
        /// Disposes the designer container when present, then lets the base window release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and their fixed positions on a 480x688 surface, wires the click and
        /// double-click handlers used above, and brings each control to the front in turn with
        /// SetChildIndex(…, 0), so later calls end up on top.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDate = new ZTGraphicLib.Controls.ZTControlText();
            this.lblTime = new ZTGraphicLib.Controls.ZTControlText();
            this.btnLeft = new ZTGraphicLib.Controls.ZTControlText();
            this.btnRight = new ZTGraphicLib.Controls.ZTControlText();
            this.lblDay = new ZTGraphicLib.Controls.ZTControlText();
            this.logo = new ZTGraphicLib.Controls.ZTControl();
            this.lblNotifications = new ZTGraphicLib.Controls.ZTControlText();
            this.btnMiddle = new ZTGraphicLib.Controls.ZTControlText();
            this.btnReasons = new ZTGraphicLib.Controls.ZTControlText();
            this.lblTime2 = new ZTGraphicLib.Controls.ZTControlText();
            this.readBufferLabel = new ZTGraphicLib.Controls.ZTControlText();
            this.lblCaptionLeft = new ZTGraphicLib.Controls.ZTControlText();
            this.lblCaptionRight = new ZTGraphicLib.Controls.ZTControlText();
            this.lblCaptionMiddle = new ZTGraphicLib.Controls.ZTControlText();
            this.logoZTMS = new ZTGraphicLib.Controls.ZTControl();
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHeaderSx
            // 
            this.btnHeaderSx.Click += new System.EventHandler(this.btnMenuHeader_Click);
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            // 
            // lblDate
            // 
            this.lblDate.AllowScrolling = false;
            this.lblDate.AutosizeHeightToText = false;
            this.lblDate.AutoSizeToImage = false;
            this.lblDate.AutosizeWidthToText = false;
            this.lblDate.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblDate.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageAndText;
            this.lblDate.HexBackColor = "#C0-C0-C0";
            this.lblDate.HexBorderColor = "#A0-A0-A0";
            this.lblDate.HexDisabledColor = "#A9-A9-A9";
            this.lblDate.HexForeColor = "#00-00-00";
            this.lblDate.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_NONE;
            this.lblDate.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDate.ImageFromPathFile = "";
            this.lblDate.ImageNullColor = System.Drawing.Color.White;
            this.lblDate.Location = new System.Drawing.Point(3, 169);
            this.lblDate.Multiline = false;
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(474, 78);
            this.lblDate.TabIndex = 0;
            this.lblDate.Text = "dd MMMM yyyy";
            this.lblDate.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDate.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.SIZE40_3;
            this.lblDate.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.MICROSFTSANSSERIF_REGULAR;
            this.lblDate.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblDate.TextImageSeparator = 0;
            this.lblDate.Transparent = true;
            this.lblDate.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NO_WRAP;
            // 
            // lblTime
            // 
            this.lblTime.AllowScrolling = false;
            this.lblTime.AutosizeHeightToText = false;
            this.lblTime.AutoSizeToImage = false;
            this.lblTime.AutosizeWidthToText = false;
            this.lblTime.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblTime.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageAndText;
            this.lblTime.HexBackColor = "#C0-C0-C0";
            this.lblTime.HexBorderColor = "#A0-A0-A0";
            this.lblTime.HexDisabledColor = "#A9-A9-A9";
            this.lblTime.HexForeColor = "#00-00-00";
            this.lblTime.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_NONE;
            this.lblTime.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblTime.ImageFromPathFile = "";
            this.lblTime.ImageNullColor = System.Drawing.Color.White;
            this.lblTime.Location = new System.Drawing.Point(3, 243);
            this.lblTime.Multiline = false;
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(474, 80);
            this.lblTime.TabIndex = 1;
            this.lblTime.Text = "00:00 XX";
            this.lblTime.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblTime.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.SIZE48_4;
            this.lblTime.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.MICROSFTSANSSERIF_REGULAR;
            this.lblTime.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblTime.TextImageSeparator = 0;
            this.lblTime.Transparent = true;
            this.lblTime.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NO_WRAP;
            this.lblTime.DoubleClick += new System.EventHandler(this.lblTime_DoubleClick);
            // 
            // btnLeft
            // 
            this.btnLeft.AllowScrolling = false;
            this.btnLeft.AutosizeHeightToText = false;
            this.btnLeft.AutoSizeToImage = false;
            this.btnLeft.AutosizeWidthToText = false;
            this.btnLeft.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnLeft.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageOnly;
            this.btnLeft.HexBackColor = "#C0-C0-C0";
            this.btnLeft.HexBorderColor = "#A0-A0-A0";
            this.btnLeft.HexDisabledColor = "#A9-A9-A9";
            this.btnLeft.HexForeColor = "#00-00-00";
            this.btnLeft.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_ARROW_CHECKIN;
            this.btnLeft.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.btnLeft.ImageFromPathFile = "";
            this.btnLeft.ImageNullColor = System.Drawing.Color.White;
            this.btnLeft.Location = new System.Drawing.Point(29, 500);
            this.btnLeft.Multiline = false;
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(96, 96);
            this.btnLeft.TabIndex = 2;
            this.btnLeft.Text = null;
            this.btnLeft.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.btnLeft.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.SIZE24_2;
            this.btnLeft.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ARIAL_BOLD;
            this.btnLeft.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.btnLeft.TextImageSeparator = 0;
            this.btnLeft.Transparent = true;
            this.btnLeft.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NO_WRAP;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btnRight
            // 
            this.btnRight.AllowScrolling = false;
            this.btnRight.AutosizeHeightToText = false;
            this.btnRight.AutoSizeToImage = false;
            this.btnRight.AutosizeWidthToText = false;
            this.btnRight.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnRight.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageOnly;
            this.btnRight.HexBackColor = "#C0-C0-C0";
            this.btnRight.HexBorderColor = "#A0-A0-A0";
            this.btnRight.HexDisabledColor = "#A9-A9-A9";
            this.btnRight.HexForeColor = "#00-00-00";
            this.btnRight.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_ARROW_CHECKOUT;
            this.btnRight.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.btnRight.ImageFromPathFile = "";
            this.btnRight.ImageNullColor = System.Drawing.Color.White;
            this.btnRight.Location = new System.Drawing.Point(355, 500);
            this.btnRight.Multiline = false;
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(96, 96);
            this.btnRight.TabIndex = 3;
            this.btnRight.Text = null;
            this.btnRight.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.btnRight.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.SIZE24_2;
            this.btnRight.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ARIAL_BOLD;
            this.btnRight.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.btnRight.TextImageSeparator = 0;
            this.btnRight.Transparent = true;
            this.btnRight.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NO_WRAP;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // lblDay
            // 
            this.lblDay.AllowScrolling = false;
            this.lblDay.AutosizeHeightToText = false;
            this.lblDay.AutoSizeToImage = false;
            this.lblDay.AutosizeWidthToText = false;
            this.lblDay.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblDay.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageAndText;
            this.lblDay.HexBackColor = "#C0-C0-C0";
            this.lblDay.HexBorderColor = "#A0-A0-A0";
            this.lblDay.HexDisabledColor = "#A9-A9-A9";
            this.lblDay.HexForeColor = "#8C-B0-10";
            this.lblDay.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_NONE;
            this.lblDay.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDay.ImageFromPathFile = "";
            this.lblDay.ImageNullColor = System.Drawing.Color.White;
            this.lblDay.Location = new System.Drawing.Point(3, 130);
            this.lblDay.Multiline = false;
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new System.Drawing.Size(474, 52);
            this.lblDay.TabIndex = 5;
            this.lblDay.Text = "dddd";
            this.lblDay.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDay.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.SIZE40_3;
            this.lblDay.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.MICROSFTSANSSERIF_REGULAR;
            this.lblDay.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblDay.TextImageSeparator = 0;
            this.lblDay.Transparent = true;
            this.lblDay.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NO_WRAP;
            // 
            // logo
            // 
            this.logo.AllowScrolling = false;
            this.logo.AutoSizeToImage = false;
            this.logo.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.logo.HexBackColor = "#C0-C0-C0";
            this.logo.HexBorderColor = "#A0-A0-A0";
            this.logo.HexDisabledColor = "#A9-A9-A9";
            this.logo.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_NONE;
            this.logo.ImageFromPathFile = "";
            this.logo.ImageNullColor = System.Drawing.Color.White;
            this.logo.Location = new System.Drawing.Point(308, 86);
            this.logo.Name = "logo";
            this.logo.Size = new System.Drawing.Size(143, 39);
            this.logo.TabIndex = 10;
            this.logo.Transparent = true;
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
            this.lblNotifications.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageAndText;
            this.lblNotifications.HexBackColor = "#C0-C0-C0";
            this.lblNotifications.HexBorderColor = "#A0-A0-A0";
            this.lblNotifications.HexDisabledColor = "#A9-A9-A9";
            this.lblNotifications.HexForeColor = "#00-00-00";
            this.lblNotifications.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_NONE;
            this.lblNotifications.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblNotifications.ImageFromPathFile = "";
            this.lblNotifications.ImageNullColor = System.Drawing.Color.White;
            this.lblNotifications.Location = new System.Drawing.Point(0, 429);
            this.lblNotifications.Multiline = true;
            this.lblNotifications.Name = "lblNotifications";
            this.lblNotifications.Size = new System.Drawing.Size(480, 119);
            this.lblNotifications.TabIndex = 14;
            this.lblNotifications.Text = "Causale";
            this.lblNotifications.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblNotifications.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.SIZE32_5;
            this.lblNotifications.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.MICROSFTSANSSERIF_REGULAR;
            this.lblNotifications.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblNotifications.TextImageSeparator = 0;
            this.lblNotifications.Transparent = true;
            this.lblNotifications.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NO_WRAP;
            this.lblNotifications.Click += new System.EventHandler(this.lblNotifications_Click);
            // 
            // btnMiddle
            // 
            this.btnMiddle.AllowScrolling = false;
            this.btnMiddle.AutosizeHeightToText = false;
            this.btnMiddle.AutoSizeToImage = false;
            this.btnMiddle.AutosizeWidthToText = false;
            this.btnMiddle.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnMiddle.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageOnly;
            this.btnMiddle.HexBackColor = "#C0-C0-C0";
            this.btnMiddle.HexBorderColor = "#A0-A0-A0";
            this.btnMiddle.HexDisabledColor = "#A9-A9-A9";
            this.btnMiddle.HexForeColor = "#00-00-00";
            this.btnMiddle.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_QRCODE_REVIEW;
            this.btnMiddle.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.btnMiddle.ImageFromPathFile = "";
            this.btnMiddle.ImageNullColor = System.Drawing.Color.White;
            this.btnMiddle.Location = new System.Drawing.Point(186, 500);
            this.btnMiddle.Multiline = false;
            this.btnMiddle.Name = "btnMiddle";
            this.btnMiddle.Size = new System.Drawing.Size(96, 96);
            this.btnMiddle.TabIndex = 15;
            this.btnMiddle.Text = null;
            this.btnMiddle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.btnMiddle.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.SIZE24_2;
            this.btnMiddle.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ARIAL_BOLD;
            this.btnMiddle.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.btnMiddle.TextImageSeparator = 0;
            this.btnMiddle.Transparent = true;
            this.btnMiddle.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NO_WRAP;
            this.btnMiddle.Click += new System.EventHandler(this.btnMiddle_Click);
            // 
            // btnReasons
            // 
            this.btnReasons.AllowScrolling = false;
            this.btnReasons.AutosizeHeightToText = false;
            this.btnReasons.AutoSizeToImage = false;
            this.btnReasons.AutosizeWidthToText = false;
            this.btnReasons.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnReasons.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageOnly;
            this.btnReasons.HexBackColor = "#C0-C0-C0";
            this.btnReasons.HexBorderColor = "#A0-A0-A0";
            this.btnReasons.HexDisabledColor = "#A9-A9-A9";
            this.btnReasons.HexForeColor = "#00-00-00";
            this.btnReasons.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_MOTIVAZIONI;
            this.btnReasons.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.btnReasons.ImageFromPathFile = "";
            this.btnReasons.ImageNullColor = System.Drawing.Color.White;
            this.btnReasons.Location = new System.Drawing.Point(355, 316);
            this.btnReasons.Multiline = false;
            this.btnReasons.Name = "btnReasons";
            this.btnReasons.Size = new System.Drawing.Size(96, 96);
            this.btnReasons.TabIndex = 16;
            this.btnReasons.Text = null;
            this.btnReasons.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.btnReasons.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.SIZE24_2;
            this.btnReasons.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.ARIAL_BOLD;
            this.btnReasons.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.btnReasons.TextImageSeparator = 0;
            this.btnReasons.Transparent = true;
            this.btnReasons.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NO_WRAP;
            this.btnReasons.Click += new System.EventHandler(this.btnReasons_Click);
            // 
            // lblTime2
            // 
            this.lblTime2.AllowScrolling = false;
            this.lblTime2.AutosizeHeightToText = false;
            this.lblTime2.AutoSizeToImage = false;
            this.lblTime2.AutosizeWidthToText = false;
            this.lblTime2.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblTime2.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageAndText;
            this.lblTime2.HexBackColor = "#C0-C0-C0";
            this.lblTime2.HexBorderColor = "#A0-A0-A0";
            this.lblTime2.HexDisabledColor = "#A9-A9-A9";
            this.lblTime2.HexForeColor = "#00-00-00";
            this.lblTime2.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_NONE;
            this.lblTime2.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblTime2.ImageFromPathFile = "";
            this.lblTime2.ImageNullColor = System.Drawing.Color.White;
            this.lblTime2.Location = new System.Drawing.Point(3, 335);
            this.lblTime2.Multiline = false;
            this.lblTime2.Name = "lblTime2";
            this.lblTime2.Size = new System.Drawing.Size(474, 80);
            this.lblTime2.TabIndex = 17;
            this.lblTime2.Text = "AM/PM";
            this.lblTime2.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblTime2.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.SIZE40_3;
            this.lblTime2.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.MICROSFTSANSSERIF_REGULAR;
            this.lblTime2.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblTime2.TextImageSeparator = 0;
            this.lblTime2.Transparent = true;
            this.lblTime2.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NO_WRAP;
            // 
            // readBufferLabel
            // 
            this.readBufferLabel.AllowScrolling = false;
            this.readBufferLabel.AutosizeHeightToText = false;
            this.readBufferLabel.AutoSizeToImage = false;
            this.readBufferLabel.AutosizeWidthToText = false;
            this.readBufferLabel.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.readBufferLabel.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageAndText;
            this.readBufferLabel.HexBackColor = "#FF-FF-FF";
            this.readBufferLabel.HexBorderColor = "#A0-A0-A0";
            this.readBufferLabel.HexDisabledColor = "#C0-C0-C0";
            this.readBufferLabel.HexForeColor = "#00-00-00";
            this.readBufferLabel.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_NONE;
            this.readBufferLabel.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.readBufferLabel.ImageFromPathFile = "";
            this.readBufferLabel.ImageNullColor = System.Drawing.Color.White;
            this.readBufferLabel.Location = new System.Drawing.Point(168, 643);
            this.readBufferLabel.Multiline = false;
            this.readBufferLabel.Name = "readBufferLabel";
            this.readBufferLabel.Size = new System.Drawing.Size(150, 42);
            this.readBufferLabel.TabIndex = 18;
            this.readBufferLabel.Text = null;
            this.readBufferLabel.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.readBufferLabel.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.SIZE16_1;
            this.readBufferLabel.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.MICROSFTSANSSERIF_REGULAR;
            this.readBufferLabel.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.Overlay;
            this.readBufferLabel.TextImageSeparator = 0;
            this.readBufferLabel.Transparent = true;
            this.readBufferLabel.Visible = false;
            this.readBufferLabel.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NO_WRAP;
            // 
            // lblCaptionLeft
            // 
            this.lblCaptionLeft.AllowScrolling = false;
            this.lblCaptionLeft.AutosizeHeightToText = false;
            this.lblCaptionLeft.AutoSizeToImage = false;
            this.lblCaptionLeft.AutosizeWidthToText = false;
            this.lblCaptionLeft.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblCaptionLeft.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageAndText;
            this.lblCaptionLeft.HexBackColor = "#00-00-00";
            this.lblCaptionLeft.HexBorderColor = "#A0-A0-A0";
            this.lblCaptionLeft.HexDisabledColor = "#C0-C0-C0";
            this.lblCaptionLeft.HexForeColor = "#00-00-00";
            this.lblCaptionLeft.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_NONE;
            this.lblCaptionLeft.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblCaptionLeft.ImageFromPathFile = "";
            this.lblCaptionLeft.ImageNullColor = System.Drawing.Color.White;
            this.lblCaptionLeft.Location = new System.Drawing.Point(21, 602);
            this.lblCaptionLeft.Multiline = false;
            this.lblCaptionLeft.Name = "lblCaptionLeft";
            this.lblCaptionLeft.Size = new System.Drawing.Size(104, 42);
            this.lblCaptionLeft.TabIndex = 19;
            this.lblCaptionLeft.Text = "ztControlText1";
            this.lblCaptionLeft.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblCaptionLeft.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.SIZE12_0;
            this.lblCaptionLeft.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.MICROSFTSANSSERIF_REGULAR;
            this.lblCaptionLeft.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblCaptionLeft.TextImageSeparator = 0;
            this.lblCaptionLeft.Transparent = true;
            this.lblCaptionLeft.Visible = false;
            this.lblCaptionLeft.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NO_WRAP;
            // 
            // lblCaptionRight
            // 
            this.lblCaptionRight.AllowScrolling = false;
            this.lblCaptionRight.AutosizeHeightToText = false;
            this.lblCaptionRight.AutoSizeToImage = false;
            this.lblCaptionRight.AutosizeWidthToText = false;
            this.lblCaptionRight.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblCaptionRight.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageAndText;
            this.lblCaptionRight.HexBackColor = "#00-00-00";
            this.lblCaptionRight.HexBorderColor = "#A0-A0-A0";
            this.lblCaptionRight.HexDisabledColor = "#C0-C0-C0";
            this.lblCaptionRight.HexForeColor = "#00-00-00";
            this.lblCaptionRight.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_NONE;
            this.lblCaptionRight.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblCaptionRight.ImageFromPathFile = "";
            this.lblCaptionRight.ImageNullColor = System.Drawing.Color.White;
            this.lblCaptionRight.Location = new System.Drawing.Point(355, 602);
            this.lblCaptionRight.Multiline = false;
            this.lblCaptionRight.Name = "lblCaptionRight";
            this.lblCaptionRight.Size = new System.Drawing.Size(104, 42);
            this.lblCaptionRight.TabIndex = 20;
            this.lblCaptionRight.Text = "ztControlText1";
            this.lblCaptionRight.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblCaptionRight.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.SIZE12_0;
            this.lblCaptionRight.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.MICROSFTSANSSERIF_REGULAR;
            this.lblCaptionRight.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblCaptionRight.TextImageSeparator = 0;
            this.lblCaptionRight.Transparent = true;
            this.lblCaptionRight.Visible = false;
            this.lblCaptionRight.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NO_WRAP;
            // 
            // lblCaptionMiddle
            // 
            this.lblCaptionMiddle.AllowScrolling = false;
            this.lblCaptionMiddle.AutosizeHeightToText = false;
            this.lblCaptionMiddle.AutoSizeToImage = false;
            this.lblCaptionMiddle.AutosizeWidthToText = false;
            this.lblCaptionMiddle.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblCaptionMiddle.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.ImageAndText;
            this.lblCaptionMiddle.HexBackColor = "#00-00-00";
            this.lblCaptionMiddle.HexBorderColor = "#A0-A0-A0";
            this.lblCaptionMiddle.HexDisabledColor = "#C0-C0-C0";
            this.lblCaptionMiddle.HexForeColor = "#00-00-00";
            this.lblCaptionMiddle.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_NONE;
            this.lblCaptionMiddle.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblCaptionMiddle.ImageFromPathFile = "";
            this.lblCaptionMiddle.ImageNullColor = System.Drawing.Color.White;
            this.lblCaptionMiddle.Location = new System.Drawing.Point(178, 602);
            this.lblCaptionMiddle.Multiline = false;
            this.lblCaptionMiddle.Name = "lblCaptionMiddle";
            this.lblCaptionMiddle.Size = new System.Drawing.Size(104, 35);
            this.lblCaptionMiddle.TabIndex = 21;
            this.lblCaptionMiddle.Text = "ztControlText1";
            this.lblCaptionMiddle.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.lblCaptionMiddle.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.SIZE12_0;
            this.lblCaptionMiddle.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.MICROSFTSANSSERIF_REGULAR;
            this.lblCaptionMiddle.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblCaptionMiddle.TextImageSeparator = 0;
            this.lblCaptionMiddle.Transparent = true;
            this.lblCaptionMiddle.Visible = false;
            this.lblCaptionMiddle.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.NO_WRAP;
            // 
            // logoZTMS
            // 
            this.logoZTMS.AllowScrolling = false;
            this.logoZTMS.AutoSizeToImage = false;
            this.logoZTMS.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.logoZTMS.HexBackColor = "#C0-C0-C0";
            this.logoZTMS.HexBorderColor = "#A0-A0-A0";
            this.logoZTMS.HexDisabledColor = "#A9-A9-A9";
            this.logoZTMS.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_NONE;
            this.logoZTMS.ImageFromPathFile = "";
            this.logoZTMS.ImageNullColor = System.Drawing.Color.White;
            this.logoZTMS.Location = new System.Drawing.Point(175, 86);
            this.logoZTMS.Name = "logoZTMS";
            this.logoZTMS.Size = new System.Drawing.Size(143, 39);
            this.logoZTMS.TabIndex = 22;
            this.logoZTMS.Transparent = true;
            // 
            // TandAMainUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.logoZTMS);
            this.Controls.Add(this.lblCaptionMiddle);
            this.Controls.Add(this.lblCaptionRight);
            this.Controls.Add(this.lblCaptionLeft);
            this.Controls.Add(this.readBufferLabel);
            this.Controls.Add(this.lblTime2);
            this.Controls.Add(this.btnReasons);
            this.Controls.Add(this.btnMiddle);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblNotifications);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblDay);
            this.Controls.Add(this.logo);
            this.Controls.Add(this.btnRight);
            this.Controls.Add(this.btnLeft);
            this.Name = "TandAMainUI";
            this.Size = new System.Drawing.Size(480, 688);
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.btnLeft, 0);
            this.Controls.SetChildIndex(this.btnRight, 0);
            this.Controls.SetChildIndex(this.logo, 0);
            this.Controls.SetChildIndex(this.lblDay, 0);
            this.Controls.SetChildIndex(this.lblDate, 0);
            this.Controls.SetChildIndex(this.lblNotifications, 0);
            this.Controls.SetChildIndex(this.lblTime, 0);
            this.Controls.SetChildIndex(this.btnMiddle, 0);
            this.Controls.SetChildIndex(this.lblTime2, 0);
            this.Controls.SetChildIndex(this.btnReasons, 0);
            this.Controls.SetChildIndex(this.readBufferLabel, 0);
            this.Controls.SetChildIndex(this.lblCaptionLeft, 0);
            this.Controls.SetChildIndex(this.lblCaptionRight, 0);
            this.Controls.SetChildIndex(this.lblCaptionMiddle, 0);
            this.Controls.SetChildIndex(this.logoZTMS, 0);
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
