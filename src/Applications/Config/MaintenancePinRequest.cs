using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Newtonsoft.Json.Linq;

using CommonUtilities.Localization;

using ZTConfiguration;

using ZTUtilities;
using ZTUtilities.Logging;
using ZTTransactions;

using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;

using IxmeTia.HostApplication;
using IxmeTia.Applications.HM3;
using IxmeTia.Applications.TandA;

namespace IxmeTia.Applications.Config
{
	//
	// Summary:
	//     Shows a standard Pin Request Window (suitable to open new instances of IxmeTia.Applications.Config.MaintenanceMenuUI).
	public class MaintenancePinRequest : PinRequestUI
	{
        private IContainer components = null;

        #region Protected methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Protected methods

        private void InitializeComponent()
        {
            this.headerCtrl.SuspendLayout();
            this.SuspendLayout();

            // btnHeaderDx2
            this.btnHeaderDx2.Click += new System.EventHandler(this.btnHeaderDx2_Click);

            // btnHeaderDx1
            this.btnHeaderDx1.Image = ZTStoredImage.RightArrow;
            this.btnHeaderDx1.Click += new System.EventHandler(this.btnHeaderDx1_Click);

            // lblWindowTitle
            this.lblWindowTitle.Multiline = true;
            this.lblWindowTitle.WrapMode = ZTGraphicLib.Controls.ZTControlText.TextWrapMode.CROP_WORD;

            // headerCtrl
            this.headerCtrl.Font = new Font("Arial", 10f, FontStyle.Regular);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "MaintenancePinRequest";
            
            this.headerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

		/// <summary>
        ///     Inizializza una nuova istanza della classe MaintenancePinRequest.        </summary>
		public MaintenancePinRequest()
		{
			this.InitializeComponent();
		}

		/// <summary>
        ///     Inizializza una nuova istanza della classe MaintenancePinRequest, specificando una lingua.        </summary>
        /// <param name="language">Indica una lingua (String) da utilizzare per le stringhe localizzate.</param>
        /// <param name="_requestType">Indica una modalità operativa, tra quelle disponibili nell'enumerativo PinRequestUI.RequestType.</param>
		public MaintenancePinRequest(string language, PinRequestUI.RequestType _requestType) : base(language, _requestType)
		{
			this.InitializeComponent();
		}

        #region Variables, Enums, etc
        /// <summary>
        /// Static, so the failure count and lockout are shared by every instance of this screen and
        /// last for the life of the process; opening a new window does not reset them.
        /// </summary>
        static int pinRetries = 0;
        static bool pinExpired = false;
        #endregion Variables, Enums, etc

        #region Protected Methods
        protected override bool ValidatePIN()
        {
            if (pinExpired)
            {
                bool shown;
                ShowMsgBoxError(Localize.GetStringLocalized("Configuration", "tooManyAttempts", "Too many PIN Entry attempts"), out shown);
                return false;
            }

            int pinLevel;
            bool isValidPin = MaintenanceUsers.GetLevelByPassword(pinValue, out pinLevel);
            if (isValidPin)
            {
                // A correct PIN resets the failure count, so only consecutive wrong entries lead
                // to the lockout.
                pinRetries = 0;
            }
            else
            {
                pinRetries++;
                // Equality, not >=, sets the lockout exactly on the failure that reaches the
                // configured maximum; with a maximum of 3, the third wrong PIN sets pinExpired,
                // and from then on the check at the top refuses every PIN, even a correct one.
                // Nothing in this class clears pinExpired again.
                pinExpired = (pinRetries == Configuration.GetValueAsInt(SectionDef.Maintenance, ParamDef.MainMaxAttempt));
                LogWriter.WriteLogEntry("Failed attempt to access MAINTENANCE MENU with wrong PIN", LogLevel.LOG_LEVEL_ERROR);

                bool shown;
                ShowMsgBoxError(GetApplicationStringLocalized("WrongPin", "Wrong PIN inserted !"), out shown);
                if (shown)
                {
                    // When the error box was shown, false is returned here; otherwise execution
                    // falls through and returns isValidPin, which is also false on this path.
                    return false; // alert requested, return without next operations
                }
            }

            return isValidPin;
        }

        protected override void AfterValidation()
        {
            // Keeps the menu from opening once the lockout is set, including when AfterSave runs
            // after a PIN change.
            if (pinExpired) return;
            
            int pinLevel;
            // The level is looked up again from pinValue, because ValidatePIN does not keep the
            // level it found.
            MaintenanceUsers.GetLevelByPassword(pinValue, out pinLevel);
            LogWriter.WriteLogEntry("Opening MAINTENANCE MENU with access level " + pinLevel, LogLevel.LOG_LEVEL_ERROR);

            RequestNewWindow(typeof(MaintenanceMenuUI), String.Empty, pinLevel);
        }

        protected override void AfterSave()
        {
            AfterValidation();
        }

        protected override bool SavePIN(string oldPin, string newPin)
        {
            int pinLevel;
            bool alert;
            if (pinExpired)
            {
                ShowMsgBoxError(Localize.GetStringLocalized("Configuration", "tooManyAttempts", "Too many PIN Entry attempts"), out alert);
                return false;
            }
            // The old PIN is what picks the level that gets updated, so a user can only change the
            // PIN of their own level.
            if (!MaintenanceUsers.GetLevelByPassword(oldPin, out pinLevel))
            {
                pinRetries++;
                pinExpired = (pinRetries == Configuration.GetValueAsInt(SectionDef.Maintenance, ParamDef.MainMaxAttempt));
                LogWriter.WriteLogEntry("Failed attempt to change MAINTENANCE PIN with wrong PIN", LogLevel.LOG_LEVEL_ERROR);
                ShowMsgBoxWarning(GetApplicationStringLocalized("noUserForPin", "No user found for this PIN"), out alert);
                return false;
            }
            pinRetries = 0;
            // The new PIN is checked next, so no two levels end up sharing a PIN; otherwise one
            // PIN could not be mapped to one level.
            int usedLevel;
            if (MaintenanceUsers.GetLevelByPassword(newPin, out usedLevel))
            {
                ShowMsgBoxWarning(GetApplicationStringLocalized("insertNewPINUsed", "New PIN is already used"), out alert);
                LogWriter.WriteLogEntry(String.Format("New PIN for level {0} already used", usedLevel), LogLevel.LOG_LEVEL_ERROR);
                return false;
            }

            MaintenanceUsers.Update(pinLevel, newPin);
            LogWriter.WriteLogEntry(String.Format("New PIN for level {0} correctly saved", pinLevel), LogLevel.LOG_LEVEL_ERROR);
            return true;
        }
        #endregion Protected Methods

		#region Private methods
		/// <summary>
        ///     Il metodo è richiamato quando scatta l'evento Click di btnHeaderDx1.        </summary>
        /// <param name="sender">Il controllo che ha generato l'evento.</param>
        /// <param name="e">Gestore dell'evento, non utilizzato.</param>
        private void btnHeaderDx1_Click(System.Object sender, System.EventArgs e)
        {
            // Opens a new instance in change mode rather than switching the mode of this one.
            RequestNewWindow(typeof(MaintenancePinRequest), _language, RequestType.REQUEST_PIN_CHANGE);
        }

        /// <summary>
        ///     Il metodo è richiamato quando scatta l'evento Click di btnHeaderDx2.        </summary>
        /// <param name="sender">Il controllo che ha generato l'evento.</param>
        /// <param name="e">Gestore dell'evento, non utilizzato.</param>
        private void btnHeaderDx2_Click(System.Object sender, System.EventArgs e)
        {
            // Goes back to the delivery screen when HM3 delivery is available, and to the
            // attendance screen otherwise.
            if (AppsLoader.OkHM3Delivery)
            {
                RequestNewWindow(typeof(HM3DeliveryUI), String.Empty);
            }
            else
            {
                RequestNewWindow(typeof(TandAMainUI), String.Empty);
            }
        }
		#endregion Private methods
	}
}
