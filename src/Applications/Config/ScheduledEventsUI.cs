/*
 * Shows a configuration window for editing scheduled events: ProcessData fills a combo box with
 * every event code, and picking one fetches that event and copies its enabled flag, minute, hour,
 * day of month, month, day of week and startup order into the edit controls. Any edit to those
 * controls sets hasChanged through one shared handler. The save header button validates the
 * startup order, copies the controls back into selectedEvent, stores it and reloads the crontab.
 * The other header button returns to the maintenance menu, asking first when edits are unsaved. A
 * separate button enqueues a posted message for the selected event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CommonUtilities.Localization;
using IxmeTia.HostApplication;
using IxmeTia.SchedulerUtils;
using ZTConfiguration;
using ZTUtilities;
using ZTGraphicLib.Controls;
using ZTTransactions.Messages;

namespace IxmeTia.Applications.Config
{
    /// <summary>
    /// Summary description for ScheduladEventUI.
    /// </summary>
    public class ScheduledEventsUI : ZTBaseWindow
    {
        #region Local variables and properties
        /// <summary>
        /// Level handed back to MaintenanceMenuUI when this window exits; left at 0 by the
        /// parameterless constructor.
        /// </summary>
        private int accessLevel;
        /// <summary>
        /// Event being edited; null until a combo item is chosen, and the save and post handlers
        /// return at once while it is null.
        /// </summary>
        private ScheduledEvent selectedEvent;
        private string eventCode;
        /// <summary>
        /// Dirty flag shared by the change handler, the save handler and the exit handler; cleared
        /// on each new selection and after a successful save.
        /// </summary>
        private bool hasChanged;
        #endregion

        #region Designer generated variables
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        #region User Controls
        private ZTComboBox cmbEvents;
        private ZTValidationTextBox txtMinute;
        private ZTCheckBox chkCrontabEnabled;

        #region Labels
        private ZTControlText lblMinute;
        private ZTControlText lblCrontabEnabled;
        private ZTControlText lblHour;
        private ZTValidationTextBox txtHour;
        private ZTValidationTextBox txtDayOfMonth;
        private ZTControlText lblDayOfMonth;
        private ZTValidationTextBox txtMonth;
        private ZTControlText lblMonth;
        private ZTValidationTextBox txtDayOfWeek;
        private ZTControlText lblDayOfWeek;
        private ZTValidationTextBox txtOnStartupOrder;
        private ZTControlText lblOnStartupOrder;
        #endregion

        private ZTUserControlBase pnlScheduledEvent;
        #endregion
        private ZTControlText btnPostEvent;
        #endregion

        #region Constructors and Destructor
        /// <summary>
        /// Only builds the controls, so the base title, language, thread flag and timeout are not
        /// set here.
        /// </summary>
        public ScheduledEventsUI()
        {
            InitializeComponent();
        }

        public ScheduledEventsUI(string language, int _accessLevel)
            : base("Configuration", language)
        {
            InitializeComponent();

            // Needs threads suspended, so they can be restarted when this window shows.
            _needThreadsSuspended = true;
            // The configured value is in seconds, so a setting of 30 gives 30000.
            _timeout = Configuration.GetValueAsInt(SectionDef.Global, ParamDef.WindowsTimeoutPOS) * 1000; // In milliseconds

            accessLevel = _accessLevel;
        }
        #endregion

        #region Localization
        public override void Translate()
        {
            base.Translate();
            // Replaces the placeholder text the designer gives this button.
            btnPostEvent.Text = GetApplicationStringLocalized("btnPostEvent", "Post event");
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// Returns false when there are no events or loading fails, so the window has nothing to
        /// edit.
        /// </summary>
        public override bool ProcessData()
        {
            try
            {
                List<ScheduledEvent> events = ScheduledEvent.GetAllEvents();

                if (events.Count == 0)
                {
                    // No event defined
                    return false;
                }

                for (int i = 0; i < events.Count; i++)
                {
                    // Items are the event codes only, in the order GetAllEvents returns them; the
                    // full event is fetched again on selection.
                    cmbEvents.Items.Add(events[i].Event);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Clears items added before the failure so the combo never shows a partial list.
                cmbEvents.Items.Clear();
                ExceptionManager.ManageClassException(ex);

                bool b;
                ShowMsgBoxError(GetApplicationStringLocalized("eventsLoadingError", "Error loading events"), out b);
                return false;
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Copies every schedule field of selectedEvent into its control; the startup order number
        /// becomes text.
        /// </summary>
        private void LoadEventDetails()
        {
            this.chkCrontabEnabled.Checked = this.selectedEvent.CrontabEnabled;
            this.txtMinute.Text = this.selectedEvent.Minute;
            this.txtHour.Text = this.selectedEvent.Hour;
            this.txtDayOfMonth.Text = this.selectedEvent.DayOfMonth;
            this.txtMonth.Text = this.selectedEvent.Month;
            this.txtDayOfWeek.Text = this.selectedEvent.DayOfWeek;
            this.txtOnStartupOrder.Text = this.selectedEvent.OnStartupOrder.ToString();
        }

        /// <summary>
        /// Mirror of LoadEventDetails; each text field is trimmed before it is stored, so " 5 " is
        /// saved as "5".
        /// </summary>
        private void SaveData()
        {
            this.selectedEvent.CrontabEnabled = this.chkCrontabEnabled.Checked;
            this.selectedEvent.Minute = this.txtMinute.Text.Trim();
            this.selectedEvent.Hour = this.txtHour.Text.Trim();
            this.selectedEvent.DayOfMonth = this.txtDayOfMonth.Text.Trim();
            this.selectedEvent.Month = this.txtMonth.Text.Trim();
            this.selectedEvent.DayOfWeek = this.txtDayOfWeek.Text.Trim();
            // Int32.Parse throws on empty, non-numeric or out-of-range text, so the save handler
            // checks the text before calling this. The validation pattern on this box accepts any text.
            this.selectedEvent.OnStartupOrder = Int32.Parse(this.txtOnStartupOrder.Text.Trim());
        }
        #endregion

        #region Events
        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            bool b = false;

            // Short-circuits: with no changes the question is never shown, b stays false and the
            // window exits.
            bool doExit = (hasChanged == false || (hasChanged && ShowMsgBoxQuestion(Localize.GetStringLocalized("MessageBox", "msgBoxTitleWarning", "Warning"), GetApplicationStringLocalized("eventValuesChanged", "One or more values have been changed. Do you want to proceed anyways?"), out b)));            
            
            // When the question box sets its out flag, the handler leaves without navigating.
            if (b) return;

            if (doExit)
            {
                RequestNewWindow(typeof(MaintenanceMenuUI), String.Empty, new object[] { accessLevel });
            }
        }


        private void cmbEvents_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbEvents.SelectedItem != null)
            {
                eventCode = cmbEvents.SelectedItem.ToString();
                // Builds the filter text by doubling each single quote, so a code O'Neil becomes
                // EVENT='O''Neil'.
                selectedEvent = ScheduledEvent.GetOneEvent("EVENT='" + eventCode.Replace("'", "''") + "'");
                LoadEventDetails();
                // Reset after loading, because filling the controls can raise the change handlers
                // that set hasChanged, and a freshly loaded event must count as unchanged.
                hasChanged = false;
            }
            else
            {
                // Clearing the reference makes the save and post handlers do nothing.
                selectedEvent = null;
            }
        }

        private void btnHeaderDx1_Click(object sender, System.EventArgs e)
        {
            if (selectedEvent == null)
                return;

            bool b;
            if (hasChanged)
            {
                int startupOrder;
                // Same parse SaveData performs, done first so bad input shows a message instead of
                // throwing.
                if (!Int32.TryParse(this.txtOnStartupOrder.Text.Trim(), out startupOrder))
                {
                    ShowMsgBoxError(GetApplicationStringLocalized("invalidStartupOrder", "On startup order must be a whole number"), out b);
                    return;
                }
                SaveData();
                // If UpdateEvent fails, selectedEvent still holds the edited values and hasChanged
                // stays true, so a later save retries them.
                if (selectedEvent.UpdateEvent())
                {
                    hasChanged = false;
                    // Runs only after a successful update.
                    Scheduler.LoadEventsInCrontab();

                    ShowMsgBoxInfo(GetApplicationStringLocalized("eventSaved", "Event successfully saved !"), out b);
                }
                else
                {
                    ShowMsgBoxError(GetApplicationStringLocalized("eventSavingError", "An error occurred while saving event"), out b);
                }

            }
            else
            {
                ShowMsgBoxWarning(GetApplicationStringLocalized("nothingToSave", "Nothing to save"), out b);
            }
        }

        /// <summary>
        /// Wired to the TextChanged of all six text boxes and the CheckStateChanged of the
        /// checkbox.
        /// </summary>
        private void controlChanged(object sender, System.EventArgs e)
        {
            hasChanged = true;
        }

        private void btnPostEvent_Click(object sender, System.EventArgs e)
        {
            if (selectedEvent == null)
                return;

            bool b;
            // Posts by event code alone; unsaved edits in the controls are not saved or used.
            if (MessagesTable.EnqueueMessage(ZTTransactions.Messages.Message.AutoPosted(selectedEvent.Event)))
            {
                ShowMsgBoxInfo(GetApplicationStringLocalized("eventPosted", "Event successfully posted !"), out b);
            }
            else
            {
                ShowMsgBoxError(GetApplicationStringLocalized("eventPostError", "An error occurred while posting event"), out b);
            }
            
        }
        #endregion


        #region Designer code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit dispose; the base class is always
            // called.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbEvents = new ZTGraphicLib.Controls.ZTComboBox();
            this.txtMinute = new ZTGraphicLib.Controls.ZTValidationTextBox();
            this.chkCrontabEnabled = new ZTGraphicLib.Controls.ZTCheckBox();
            this.lblMinute = new ZTGraphicLib.Controls.ZTControlText();
            this.lblCrontabEnabled = new ZTGraphicLib.Controls.ZTControlText();
            this.lblHour = new ZTGraphicLib.Controls.ZTControlText();
            this.txtHour = new ZTGraphicLib.Controls.ZTValidationTextBox();
            this.txtDayOfMonth = new ZTGraphicLib.Controls.ZTValidationTextBox();
            this.lblDayOfMonth = new ZTGraphicLib.Controls.ZTControlText();
            this.txtMonth = new ZTGraphicLib.Controls.ZTValidationTextBox();
            this.lblMonth = new ZTGraphicLib.Controls.ZTControlText();
            this.txtDayOfWeek = new ZTGraphicLib.Controls.ZTValidationTextBox();
            this.lblDayOfWeek = new ZTGraphicLib.Controls.ZTControlText();
            this.txtOnStartupOrder = new ZTGraphicLib.Controls.ZTValidationTextBox();
            this.lblOnStartupOrder = new ZTGraphicLib.Controls.ZTControlText();
            this.pnlScheduledEvent = new ZTGraphicLib.Controls.ZTUserControlBase();
            this.btnPostEvent = new ZTGraphicLib.Controls.ZTControlText();
            this.headerCtrl.SuspendLayout();
            this.pnlScheduledEvent.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHeaderDx2
            // 
            this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);
            // 
            // btnHeaderDx1
            // 
            this.btnHeaderDx1.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.Save2;
            this.btnHeaderDx1.Visible = true;
            this.btnHeaderDx1.Click += new System.EventHandler(this.btnHeaderDx1_Click);
            // 
            // lblWindowTitle
            // 
            this.lblWindowTitle.HexForeColor = "#54-54-54";
            // 
            // headerCtrl
            // 
            this.headerCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            // 
            // cmbEvents
            // 
            this.cmbEvents.Location = new System.Drawing.Point(97, 3);
            this.cmbEvents.Name = "cmbEvents";
            this.cmbEvents.Size = new System.Drawing.Size(485, 39);
            this.cmbEvents.TabIndex = 5;
            this.cmbEvents.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.MediumPlus;
            this.cmbEvents.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Roboto_Regular;
            this.cmbEvents.SelectedIndexChanged += new System.EventHandler(this.cmbEvents_SelectedIndexChanged);
            // 
            // txtMinute
            // 
            this.txtMinute.AutoDeployKeyboardType = CommonUtilities.OS.SipType.Numeric;
            this.txtMinute.HexBackColor = "#FF-FF-FF";
            this.txtMinute.HexDisabledBackColor = "#DD-DD-DD";
            this.txtMinute.HexForeColor = "#54-54-54";
            this.txtMinute.HexNotValidatedColor = "#FF-00-00";
            this.txtMinute.Location = new System.Drawing.Point(268, 94);
            this.txtMinute.Name = "txtMinute";
            this.txtMinute.Size = new System.Drawing.Size(254, 32);
            this.txtMinute.TabIndex = 38;
            this.txtMinute.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Small;
            this.txtMinute.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Roboto_Regular;
            this.txtMinute.UseRegexAsMask = false;
            this.txtMinute.ValidationRegularExpression = ".*";
            this.txtMinute.TextChanged += new System.EventHandler(this.controlChanged);
            // 
            // chkCrontabEnabled
            // 
            this.chkCrontabEnabled.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);
            this.chkCrontabEnabled.ForeColor = System.Drawing.Color.DimGray;
            this.chkCrontabEnabled.Location = new System.Drawing.Point(268, 52);
            this.chkCrontabEnabled.Name = "chkCrontabEnabled";
            this.chkCrontabEnabled.Size = new System.Drawing.Size(148, 25);
            this.chkCrontabEnabled.TabIndex = 39;
            this.chkCrontabEnabled.CheckStateChanged += new System.EventHandler(this.controlChanged);
            // 
            // lblMinute
            // 
            this.lblMinute.AllowScrolling = false;
            this.lblMinute.AutosizeHeightToText = false;
            this.lblMinute.AutoSizeToImage = false;
            this.lblMinute.AutosizeWidthToText = false;
            this.lblMinute.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblMinute.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblMinute.HexBackColor = "#C0-C0-C0";
            this.lblMinute.HexBorderColor = "#A0-A0-A0";
            this.lblMinute.HexDisabledColor = "#C0-C0-C0";
            this.lblMinute.HexForeColor = "#54-54-54";
            this.lblMinute.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblMinute.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblMinute.ImageFromPathFile = "";
            this.lblMinute.ImageNullColor = System.Drawing.Color.White;
            this.lblMinute.Location = new System.Drawing.Point(64, 94);
            this.lblMinute.Multiline = false;
            this.lblMinute.Name = "lblMinute";
            this.lblMinute.Size = new System.Drawing.Size(198, 31);
            this.lblMinute.TabIndex = 40;
            this.lblMinute.Text = "Minute";
            this.lblMinute.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblMinute.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.lblMinute.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Roboto_Regular;
            this.lblMinute.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblMinute.TextImageSeparator = 0;
            this.lblMinute.Transparent = true;
            this.lblMinute.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            // 
            // lblCrontabEnabled
            // 
            this.lblCrontabEnabled.AllowScrolling = false;
            this.lblCrontabEnabled.AutosizeHeightToText = false;
            this.lblCrontabEnabled.AutoSizeToImage = false;
            this.lblCrontabEnabled.AutosizeWidthToText = false;
            this.lblCrontabEnabled.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblCrontabEnabled.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblCrontabEnabled.HexBackColor = "#C0-C0-C0";
            this.lblCrontabEnabled.HexBorderColor = "#A0-A0-A0";
            this.lblCrontabEnabled.HexDisabledColor = "#C0-C0-C0";
            this.lblCrontabEnabled.HexForeColor = "#54-54-54";
            this.lblCrontabEnabled.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblCrontabEnabled.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblCrontabEnabled.ImageFromPathFile = "";
            this.lblCrontabEnabled.ImageNullColor = System.Drawing.Color.White;
            this.lblCrontabEnabled.Location = new System.Drawing.Point(64, 52);
            this.lblCrontabEnabled.Multiline = false;
            this.lblCrontabEnabled.Name = "lblCrontabEnabled";
            this.lblCrontabEnabled.Size = new System.Drawing.Size(198, 31);
            this.lblCrontabEnabled.TabIndex = 41;
            this.lblCrontabEnabled.Text = "Crontab enabled";
            this.lblCrontabEnabled.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblCrontabEnabled.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.lblCrontabEnabled.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Roboto_Regular;
            this.lblCrontabEnabled.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblCrontabEnabled.TextImageSeparator = 0;
            this.lblCrontabEnabled.Transparent = true;
            this.lblCrontabEnabled.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            // 
            // lblHour
            // 
            this.lblHour.AllowScrolling = false;
            this.lblHour.AutosizeHeightToText = false;
            this.lblHour.AutoSizeToImage = false;
            this.lblHour.AutosizeWidthToText = false;
            this.lblHour.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblHour.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblHour.HexBackColor = "#C0-C0-C0";
            this.lblHour.HexBorderColor = "#A0-A0-A0";
            this.lblHour.HexDisabledColor = "#C0-C0-C0";
            this.lblHour.HexForeColor = "#54-54-54";
            this.lblHour.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblHour.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblHour.ImageFromPathFile = "";
            this.lblHour.ImageNullColor = System.Drawing.Color.White;
            this.lblHour.Location = new System.Drawing.Point(64, 142);
            this.lblHour.Multiline = false;
            this.lblHour.Name = "lblHour";
            this.lblHour.Size = new System.Drawing.Size(198, 31);
            this.lblHour.TabIndex = 42;
            this.lblHour.Text = "Hour";
            this.lblHour.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblHour.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.lblHour.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Roboto_Regular;
            this.lblHour.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblHour.TextImageSeparator = 0;
            this.lblHour.Transparent = true;
            this.lblHour.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            // 
            // txtHour
            // 
            this.txtHour.AutoDeployKeyboardType = CommonUtilities.OS.SipType.Numeric;
            this.txtHour.HexBackColor = "#FF-FF-FF";
            this.txtHour.HexDisabledBackColor = "#DD-DD-DD";
            this.txtHour.HexForeColor = "#54-54-54";
            this.txtHour.HexNotValidatedColor = "#FF-00-00";
            this.txtHour.Location = new System.Drawing.Point(268, 142);
            this.txtHour.Name = "txtHour";
            this.txtHour.Size = new System.Drawing.Size(254, 32);
            this.txtHour.TabIndex = 43;
            this.txtHour.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Small;
            this.txtHour.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Roboto_Regular;
            this.txtHour.UseRegexAsMask = false;
            this.txtHour.ValidationRegularExpression = ".*";
            this.txtHour.TextChanged += new System.EventHandler(this.controlChanged);
            // 
            // txtDayOfMonth
            // 
            this.txtDayOfMonth.AutoDeployKeyboardType = CommonUtilities.OS.SipType.Numeric;
            this.txtDayOfMonth.HexBackColor = "#FF-FF-FF";
            this.txtDayOfMonth.HexDisabledBackColor = "#DD-DD-DD";
            this.txtDayOfMonth.HexForeColor = "#54-54-54";
            this.txtDayOfMonth.HexNotValidatedColor = "#FF-00-00";
            this.txtDayOfMonth.Location = new System.Drawing.Point(268, 188);
            this.txtDayOfMonth.Name = "txtDayOfMonth";
            this.txtDayOfMonth.Size = new System.Drawing.Size(254, 32);
            this.txtDayOfMonth.TabIndex = 45;
            this.txtDayOfMonth.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Small;
            this.txtDayOfMonth.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Roboto_Regular;
            this.txtDayOfMonth.UseRegexAsMask = false;
            this.txtDayOfMonth.ValidationRegularExpression = ".*";
            this.txtDayOfMonth.TextChanged += new System.EventHandler(this.controlChanged);
            // 
            // lblDayOfMonth
            // 
            this.lblDayOfMonth.AllowScrolling = false;
            this.lblDayOfMonth.AutosizeHeightToText = false;
            this.lblDayOfMonth.AutoSizeToImage = false;
            this.lblDayOfMonth.AutosizeWidthToText = false;
            this.lblDayOfMonth.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblDayOfMonth.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblDayOfMonth.HexBackColor = "#C0-C0-C0";
            this.lblDayOfMonth.HexBorderColor = "#A0-A0-A0";
            this.lblDayOfMonth.HexDisabledColor = "#C0-C0-C0";
            this.lblDayOfMonth.HexForeColor = "#54-54-54";
            this.lblDayOfMonth.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblDayOfMonth.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDayOfMonth.ImageFromPathFile = "";
            this.lblDayOfMonth.ImageNullColor = System.Drawing.Color.White;
            this.lblDayOfMonth.Location = new System.Drawing.Point(64, 188);
            this.lblDayOfMonth.Multiline = false;
            this.lblDayOfMonth.Name = "lblDayOfMonth";
            this.lblDayOfMonth.Size = new System.Drawing.Size(198, 31);
            this.lblDayOfMonth.TabIndex = 44;
            this.lblDayOfMonth.Text = "Day of month";
            this.lblDayOfMonth.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDayOfMonth.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.lblDayOfMonth.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Roboto_Regular;
            this.lblDayOfMonth.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblDayOfMonth.TextImageSeparator = 0;
            this.lblDayOfMonth.Transparent = true;
            this.lblDayOfMonth.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            // 
            // txtMonth
            // 
            this.txtMonth.AutoDeployKeyboardType = CommonUtilities.OS.SipType.Numeric;
            this.txtMonth.HexBackColor = "#FF-FF-FF";
            this.txtMonth.HexDisabledBackColor = "#DD-DD-DD";
            this.txtMonth.HexForeColor = "#54-54-54";
            this.txtMonth.HexNotValidatedColor = "#FF-00-00";
            this.txtMonth.Location = new System.Drawing.Point(268, 235);
            this.txtMonth.Name = "txtMonth";
            this.txtMonth.Size = new System.Drawing.Size(254, 32);
            this.txtMonth.TabIndex = 47;
            this.txtMonth.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Small;
            this.txtMonth.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Roboto_Regular;
            this.txtMonth.UseRegexAsMask = false;
            this.txtMonth.ValidationRegularExpression = ".*";
            this.txtMonth.TextChanged += new System.EventHandler(this.controlChanged);
            // 
            // lblMonth
            // 
            this.lblMonth.AllowScrolling = false;
            this.lblMonth.AutosizeHeightToText = false;
            this.lblMonth.AutoSizeToImage = false;
            this.lblMonth.AutosizeWidthToText = false;
            this.lblMonth.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblMonth.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblMonth.HexBackColor = "#C0-C0-C0";
            this.lblMonth.HexBorderColor = "#A0-A0-A0";
            this.lblMonth.HexDisabledColor = "#C0-C0-C0";
            this.lblMonth.HexForeColor = "#54-54-54";
            this.lblMonth.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblMonth.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblMonth.ImageFromPathFile = "";
            this.lblMonth.ImageNullColor = System.Drawing.Color.White;
            this.lblMonth.Location = new System.Drawing.Point(64, 235);
            this.lblMonth.Multiline = false;
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Size = new System.Drawing.Size(198, 31);
            this.lblMonth.TabIndex = 46;
            this.lblMonth.Text = "Month";
            this.lblMonth.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblMonth.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.lblMonth.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Roboto_Regular;
            this.lblMonth.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblMonth.TextImageSeparator = 0;
            this.lblMonth.Transparent = true;
            this.lblMonth.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            // 
            // txtDayOfWeek
            // 
            this.txtDayOfWeek.AutoDeployKeyboardType = CommonUtilities.OS.SipType.Numeric;
            this.txtDayOfWeek.HexBackColor = "#FF-FF-FF";
            this.txtDayOfWeek.HexDisabledBackColor = "#DD-DD-DD";
            this.txtDayOfWeek.HexForeColor = "#54-54-54";
            this.txtDayOfWeek.HexNotValidatedColor = "#FF-00-00";
            this.txtDayOfWeek.Location = new System.Drawing.Point(268, 281);
            this.txtDayOfWeek.Name = "txtDayOfWeek";
            this.txtDayOfWeek.Size = new System.Drawing.Size(254, 32);
            this.txtDayOfWeek.TabIndex = 49;
            this.txtDayOfWeek.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Small;
            this.txtDayOfWeek.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Roboto_Regular;
            this.txtDayOfWeek.UseRegexAsMask = false;
            this.txtDayOfWeek.ValidationRegularExpression = ".*";
            this.txtDayOfWeek.TextChanged += new System.EventHandler(this.controlChanged);
            // 
            // lblDayOfWeek
            // 
            this.lblDayOfWeek.AllowScrolling = false;
            this.lblDayOfWeek.AutosizeHeightToText = false;
            this.lblDayOfWeek.AutoSizeToImage = false;
            this.lblDayOfWeek.AutosizeWidthToText = false;
            this.lblDayOfWeek.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblDayOfWeek.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblDayOfWeek.HexBackColor = "#C0-C0-C0";
            this.lblDayOfWeek.HexBorderColor = "#A0-A0-A0";
            this.lblDayOfWeek.HexDisabledColor = "#C0-C0-C0";
            this.lblDayOfWeek.HexForeColor = "#54-54-54";
            this.lblDayOfWeek.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblDayOfWeek.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDayOfWeek.ImageFromPathFile = "";
            this.lblDayOfWeek.ImageNullColor = System.Drawing.Color.White;
            this.lblDayOfWeek.Location = new System.Drawing.Point(64, 281);
            this.lblDayOfWeek.Multiline = false;
            this.lblDayOfWeek.Name = "lblDayOfWeek";
            this.lblDayOfWeek.Size = new System.Drawing.Size(198, 31);
            this.lblDayOfWeek.TabIndex = 48;
            this.lblDayOfWeek.Text = "Day of week";
            this.lblDayOfWeek.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblDayOfWeek.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.lblDayOfWeek.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Roboto_Regular;
            this.lblDayOfWeek.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblDayOfWeek.TextImageSeparator = 0;
            this.lblDayOfWeek.Transparent = true;
            this.lblDayOfWeek.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            // 
            // txtOnStartupOrder
            // 
            this.txtOnStartupOrder.AutoDeployKeyboardType = CommonUtilities.OS.SipType.Alphanumeric;
            this.txtOnStartupOrder.HexBackColor = "#FF-FF-FF";
            this.txtOnStartupOrder.HexDisabledBackColor = "#DD-DD-DD";
            this.txtOnStartupOrder.HexForeColor = "#54-54-54";
            this.txtOnStartupOrder.HexNotValidatedColor = "#FF-00-00";
            this.txtOnStartupOrder.Location = new System.Drawing.Point(268, 330);
            this.txtOnStartupOrder.Name = "txtOnStartupOrder";
            this.txtOnStartupOrder.Size = new System.Drawing.Size(254, 32);
            this.txtOnStartupOrder.TabIndex = 51;
            this.txtOnStartupOrder.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Small;
            this.txtOnStartupOrder.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Roboto_Regular;
            this.txtOnStartupOrder.UseRegexAsMask = false;
            this.txtOnStartupOrder.ValidationRegularExpression = ".*";
            this.txtOnStartupOrder.TextChanged += new System.EventHandler(this.controlChanged);
            // 
            // lblOnStartupOrder
            // 
            this.lblOnStartupOrder.AllowScrolling = false;
            this.lblOnStartupOrder.AutosizeHeightToText = false;
            this.lblOnStartupOrder.AutoSizeToImage = false;
            this.lblOnStartupOrder.AutosizeWidthToText = false;
            this.lblOnStartupOrder.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.lblOnStartupOrder.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.lblOnStartupOrder.HexBackColor = "#C0-C0-C0";
            this.lblOnStartupOrder.HexBorderColor = "#A0-A0-A0";
            this.lblOnStartupOrder.HexDisabledColor = "#C0-C0-C0";
            this.lblOnStartupOrder.HexForeColor = "#54-54-54";
            this.lblOnStartupOrder.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.lblOnStartupOrder.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblOnStartupOrder.ImageFromPathFile = "";
            this.lblOnStartupOrder.ImageNullColor = System.Drawing.Color.White;
            this.lblOnStartupOrder.Location = new System.Drawing.Point(64, 330);
            this.lblOnStartupOrder.Multiline = false;
            this.lblOnStartupOrder.Name = "lblOnStartupOrder";
            this.lblOnStartupOrder.Size = new System.Drawing.Size(198, 31);
            this.lblOnStartupOrder.TabIndex = 50;
            this.lblOnStartupOrder.Text = "On startup order";
            this.lblOnStartupOrder.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.lblOnStartupOrder.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Medium;
            this.lblOnStartupOrder.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Roboto_Regular;
            this.lblOnStartupOrder.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.lblOnStartupOrder.TextImageSeparator = 0;
            this.lblOnStartupOrder.Transparent = true;
            this.lblOnStartupOrder.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            // 
            // pnlScheduledEvent
            // 
            this.pnlScheduledEvent.AllowScrolling = true;
            this.pnlScheduledEvent.AutoScroll = true;
            this.pnlScheduledEvent.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);
            this.pnlScheduledEvent.BackgroundImage = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.pnlScheduledEvent.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.pnlScheduledEvent.Controls.Add(this.cmbEvents);
            this.pnlScheduledEvent.Controls.Add(this.txtOnStartupOrder);
            this.pnlScheduledEvent.Controls.Add(this.txtMinute);
            this.pnlScheduledEvent.Controls.Add(this.lblOnStartupOrder);
            this.pnlScheduledEvent.Controls.Add(this.chkCrontabEnabled);
            this.pnlScheduledEvent.Controls.Add(this.txtDayOfWeek);
            this.pnlScheduledEvent.Controls.Add(this.lblMinute);
            this.pnlScheduledEvent.Controls.Add(this.lblDayOfWeek);
            this.pnlScheduledEvent.Controls.Add(this.lblCrontabEnabled);
            this.pnlScheduledEvent.Controls.Add(this.txtMonth);
            this.pnlScheduledEvent.Controls.Add(this.lblHour);
            this.pnlScheduledEvent.Controls.Add(this.lblMonth);
            this.pnlScheduledEvent.Controls.Add(this.txtHour);
            this.pnlScheduledEvent.Controls.Add(this.txtDayOfMonth);
            this.pnlScheduledEvent.Controls.Add(this.lblDayOfMonth);
            this.pnlScheduledEvent.HexBackColor = "#F3-F3-F3";
            this.pnlScheduledEvent.HexBorderColor = "#A0-A0-A0";
            this.pnlScheduledEvent.Location = new System.Drawing.Point(19, 151);
            this.pnlScheduledEvent.Name = "pnlScheduledEvent";
            this.pnlScheduledEvent.Size = new System.Drawing.Size(444, 492);
            this.pnlScheduledEvent.TabIndex = 52;
            this.pnlScheduledEvent.Transparent = true;
            // 
            // btnPostEvent
            // 
            this.btnPostEvent.AllowScrolling = false;
            this.btnPostEvent.AutosizeHeightToText = false;
            this.btnPostEvent.AutoSizeToImage = false;
            this.btnPostEvent.AutosizeWidthToText = false;
            this.btnPostEvent.BorderThickness = new int[] {
        0,
        0,
        0,
        0};
            this.btnPostEvent.DisplayStyle = ZTGraphicLib.Controls.ZTControlText.DisplayStyles.Text;
            this.btnPostEvent.HexBackColor = "#D7-D7-D7";
            this.btnPostEvent.HexBorderColor = "#A0-A0-A0";
            this.btnPostEvent.HexDisabledColor = "#A9-A9-A9";
            this.btnPostEvent.HexForeColor = "#54-54-54";
            this.btnPostEvent.Image = ZTGraphicLib.GraphicsObjects.ZTStoredImage.None;
            this.btnPostEvent.ImageAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleLeft;
            this.btnPostEvent.ImageFromPathFile = "";
            this.btnPostEvent.ImageNullColor = System.Drawing.Color.White;
            this.btnPostEvent.Location = new System.Drawing.Point(80, 684);
            this.btnPostEvent.Multiline = false;
            this.btnPostEvent.Name = "btnPostEvent";
            this.btnPostEvent.Size = new System.Drawing.Size(293, 55);
            this.btnPostEvent.TabIndex = 53;
            this.btnPostEvent.Text = "ztControlText1";
            this.btnPostEvent.TextAlign = ZTGraphicLib.Controls.ZTControlText.ContentAlignment.MiddleCenter;
            this.btnPostEvent.TextDimension = ZTGraphicLib.GraphicsObjects.FontDimension.Large;
            this.btnPostEvent.TextFontName = ZTGraphicLib.Controls.ZTControlText.FontName.Roboto_Medium;
            this.btnPostEvent.TextImageRelation = ZTGraphicLib.Controls.ZTControlText.TextImageRelations.ImageBeforeText;
            this.btnPostEvent.TextImageSeparator = 0;
            this.btnPostEvent.Transparent = false;
            this.btnPostEvent.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.None;
            this.btnPostEvent.Click += new System.EventHandler(this.btnPostEvent_Click);
            // 
            // ScheduledEventsUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.btnPostEvent);
            this.Controls.Add(this.pnlScheduledEvent);
            this.Name = "ScheduledEventsUI";
            this.Controls.SetChildIndex(this.headerCtrl, 0);
            this.Controls.SetChildIndex(this.lblWindowTitle, 0);
            this.Controls.SetChildIndex(this.pnlScheduledEvent, 0);
            this.Controls.SetChildIndex(this.btnPostEvent, 0);
            this.headerCtrl.ResumeLayout(false);
            this.pnlScheduledEvent.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
