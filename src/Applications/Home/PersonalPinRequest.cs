/*
 * Handles the PIN step for a logged user: it checks a typed PIN, or changes it, through the WBSPin
 * web service and, once accepted, opens the window it was told to open next. The overrides fill
 * the PinRequestUI hooks: CheckPINLength for the length rule, ValidatePIN or SavePIN for the
 * service call, and AfterValidation or AfterSave for what follows success. The constructor stores
 * the user, app data, target window, its language and its parameters. These are reused after
 * success and forwarded when the user switches to the change-PIN form.
 */
using CommonUtilities.Localization;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IxmeTia.HostApplication;
using IxmeTia.Interfaces.ERM.Classes;
using ZTConfiguration;
using ZTTransactions.Classes;
using ZTUtilities.WebServiceHandling;
using static IxmeTia.HostApplication.PinRequestUI;
using static ZTConfiguration.Configuration;
namespace IxmeTia.Applications.Home
{
    /// <summary>
    /// Used to request PIN identification
    /// </summary>
    public partial class PersonalPinRequest : PinRequestUI
    {
        /// <summary>
        /// Its LoginData is sent to the service, and its Pin and PinStatus are updated here on
        /// success or lockout.
        /// </summary>
        private HRUser loggedUser;
        private HRAppData appData;

        /// <summary>
        /// Window opened after a successful check or change; the four-argument constructor leaves
        /// it and its parameters null.
        /// </summary>
        private Type nextWindowOnValidation;
        private string nextWindowLanguageOnValidation;
        private object[] nextWindowParamsOnValidation;

        #region Inizialization

        /// <summary>
        /// Constructor
        /// </summary>
        public PersonalPinRequest()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public PersonalPinRequest(string language, HRUser user, HRAppData appData, PinRequestUI.RequestType requestType) : this(language, user, appData, requestType, null, null) { }
        /// <summary>
        /// Constructor
        /// </summary>
        public PersonalPinRequest(string language, HRUser user, HRAppData appData, PinRequestUI.RequestType requestType, Type nextWindow, params object[] nextWindowParams) : base(language, requestType)
        {
            InitializeComponent();

            loggedUser = user;
            this.appData = appData;

            nextWindowOnValidation = nextWindow;
            nextWindowLanguageOnValidation = language;
            nextWindowParamsOnValidation = nextWindowParams;
        }
        #endregion

        #region Events Handling

        /// <summary>
        /// Checks the typed PIN
        /// </summary>
        /// <returns>true if the pin is valid</returns>
        protected override bool ValidatePIN()
        {
            StartWait(false);

            try
            {
                // pinValue holds the PIN typed in the form; the check is made by the server, not
                // locally.
                ZTWBSResponse<object> response = WBSPin.CheckValidPin(loggedUser.LoginData, pinValue);

                if (response.Status == StatusValues.OK)
                    return true;

                bool msg;
                if (response.ErrorCode == 36)     // Wrong Pin - TransErr_WrongPersonalCode = 36
                {
                    ShowMsgBoxError(GetApplicationStringLocalized("WrongPin", "Wrong PIN inserted !"), out msg);
                }
                else if (response.ErrorCode == 35)  // Too many failed attempts - TransErr_TooManyTimesWrongPin = 35
                {
                    // The lock is also recorded on the local login data, so later code reading
                    // PinStatus sees the PIN as unusable.
                    loggedUser.LoginData.PinStatus = PinStatus.NOT_WORKING;

                    ShowMsgBoxError(GetApplicationStringLocalized("pinTooManyAttempts", "Too many failed attempts. PIN locked.\nContact HRPORTAL administrator!"), out msg);
                }
                else  // Errore Generico
                {
                    ShowMsgBoxErrorWBS(response.FormattedErrorMessage, out msg);
                }

                return false;
            }
            finally
            {
                StopWait();
            }
        }

        /// <summary>
        /// After Validation
        /// </summary>
        protected override void AfterValidation()
        {            
            // Marks the PIN as verified on the user object, which travels into the next window.
            loggedUser.Pin.Value = pinValue;
            loggedUser.Pin.Checked = true;

            List<object> parameters = new List<object>();
            if (nextWindowParamsOnValidation != null) 
            {
                parameters = new List<object>(nextWindowParamsOnValidation);
            }
            // The next window gets the user and app data first, then the stored parameters in
            // order; stored {t} becomes {user, appData, t}, and with none stored only the first
            // two are passed.
            parameters.Insert(0, loggedUser);
            parameters.Insert(1, appData);

            RequestNewWindow(nextWindowOnValidation, nextWindowLanguageOnValidation, parameters.ToArray()); 
        }

        /// <summary>
        /// After Save
        /// </summary>
        protected override void AfterSave()
        {
            // A successful change ends like a successful check, since SavePIN has already stored
            // the new PIN on the user.
            AfterValidation();
        }

        /// <summary>
        /// Change Pin Request
        /// </summary>
        /// <returns>true is pin change is successful</returns>
        protected override bool SavePIN(String oldPin, String newPin)
        {
            StartWait(false);
            try
            {
                // With no old PIN given, the new PIN is sent in its place, so a first setting goes
                // through the same change call.
                if (oldPin == String.Empty)
                {
                    oldPin = newPin;
                }
                WBSPin wbsPin = new WBSPin();
                ZTWBSResponse<object> response = wbsPin.RunChangePin(loggedUser.LoginData, oldPin, newPin);

                if (response.Status > StatusValues.OK)
                {
                    bool msg;
                    ShowMsgBoxErrorWBS(response.FormattedErrorMessage, out msg);
                    return false;
                }

                // After a successful change the PIN is marked working and already checked, so no
                // separate validation is needed.
                loggedUser.LoginData.PinStatus = PinStatus.OK;
                loggedUser.Pin.Checked = true;
                loggedUser.Pin.Value = newPin;

                return true;
            }
            finally
            {
                StopWait();
            }
        }

        /// <summary>
        /// Test if length of typed pin respect configuration rules
        /// </summary>
        /// <returns>True if pin length is correct</returns>
        protected override bool CheckPINLength(String pinTest)
        {
            // Both bounds are inclusive and are read from configuration on every call; with a
            // minimum of 4 and a maximum of 6, a 5-digit PIN passes and a 7-digit one shows an
            // error.
            if (pinTest.Length >= Configuration.GetValueAsInt(SectionDef._API_Web_Server_ERM, ParamDef._CHN_PersonalCodeMinLength) &&
                pinTest.Length <= Configuration.GetValueAsInt(SectionDef._API_Web_Server_ERM, ParamDef._CHN_PersonalCodeMaxLength))
                return true;
            else
            {
                bool msg;
                ShowMsgBoxError(GetApplicationStringLocalized("wrongPinLength", "Pin Length is not correct"), out msg);
                return false;
            }
        }

        /// <summary>
        /// Change pin requested
        /// </summary>
        private void btnHeaderDx1_Click(object sender, EventArgs e)
        {
            // Reopens this form in change mode; the array follows the full constructor's
            // parameters after the language, so the original target window and its parameters
            // survive the change.
            RequestNewWindow(typeof(PersonalPinRequest), _language, 
                new object[] { loggedUser, appData, PinRequestUI.RequestType.REQUEST_PIN_CHANGE, nextWindowOnValidation, nextWindowParamsOnValidation });
        }

        /// <summary>
        /// Back button handling
        /// </summary>
        private void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            // The configured home submenu decides where Back leads: if it is set, the main menu
            // opens; otherwise the TandA main window opens with no parameters.
            Enum _menu = GetValueAsEnum(SectionDef._API_Web_Server_CHN, ParamDef._CHN_MenuHome, typeof(SubMenuID));

            if (_menu != null)
            {
                // The user's language is used only if a dictionary exists for it; otherwise the
                // main menu opens with an empty language.
                if (loggedUser != null && loggedUser.LoginData != null && LanguageDictionary.AvailableDictionaries().Contains(loggedUser.LoginData.Language))
                {
                    RequestNewWindow(typeof(MainMenuUI), loggedUser.LoginData.Language, new object[] { loggedUser, appData });
                }
                else
                {
                    RequestNewWindow(typeof(MainMenuUI), string.Empty, new object[] { loggedUser, appData });
                }
            }
            else
            {
                RequestNewWindow(typeof(IxmeTia.Applications.TandA.TandAMainUI), string.Empty);
            }
        }

        #endregion  // Events Handling
    }
}
