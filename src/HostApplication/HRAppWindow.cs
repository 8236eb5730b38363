/*
 * Window base that holds the logged-in user and application data and hands both to windows it
 * opens. RequestNewMainMenuWindow picks the first menu window from the device form factor and a
 * configured style. RequestNewHRAppWindow puts the user and data in front of the caller's
 * parameters before passing the request to RequestNewWindow.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CommonUtilities.BSP;

using IxmeTia;
using IxmeTia.Applications.Home;
using IxmeTia.HostApplication;
using IxmeTia.Applications.TandA;

using ZTConfiguration;

using ZTTransactions.Classes;

namespace IxmeTia.HostApplication
{
    public class HRAppWindow : ZTBaseWindow
    {
        #region Class attributes
        protected HRUser loggedUser;
        protected HRAppData appData;
        #endregion

        #region Class properties
        public HRUser LoggedUser { get { return loggedUser; } }
        public HRAppData AppData { get { return appData; } }
        #endregion

        #region Constructors
        public HRAppWindow()
            : base()
        { }

        public HRAppWindow(string language, HRUser user, HRAppData appData)
            : this(language, user, appData, false)
        { }

        /// <summary>
        /// Reads appData.ApplicationName before storing anything, so appData must not be null here.
        /// </summary>
        public HRAppWindow(string language, HRUser user, HRAppData appData, bool loadModules)
            : base(appData.ApplicationName, language, loadModules)
        {
            this.loggedUser = user;
            this.appData = appData;
        }
        #endregion

        #region Class methods
        public void RequestNewMainMenuWindow()
        {
            // Stays null for the phone form factors and any form factor not listed, which leads to
            // the TandA window below.
            Enum menuStyle = null;
            //The Main menu will differ (for the time being) based on the Form Factor
            switch (BspFormFactor.GetFormFactor())
            {
                case FormFactors.Tablet:
                case FormFactors.Cradle:
                    // Only tablet and cradle read the configured style; if this yields null, the
                    // TandA window opens instead.
                    menuStyle = Configuration.GetValueAsEnum( SectionDef.Style,
                        ParamDef.MainMenuStyle, typeof(SubMenuID) );
                    break;

                case FormFactors.Phone2:
                case FormFactors.Phone3:
                case FormFactors.Phone4:
                    break;
			}

			if (menuStyle != null) {  // we have some kind of sub menu
				RequestNewHRAppWindow(typeof(Applications.Home.MainMenuUI), _language, new object[0]);
			}
			else {
				// Goes straight to RequestNewWindow, so this window gets no user or app data and
				// an empty language string.
				RequestNewWindow(typeof(Applications.TandA.TandAMainUI), string.Empty, new object[0]);
			}
        }

        public void RequestNewHRAppWindow(Type newWindowType, string language, params object[] newWindowParams)
        {
            List<object> objList = new List<object>(newWindowParams);
            // The new window receives loggedUser at index 0 and appData at index 1, ahead of the
            // caller's own parameters; params (x) become (loggedUser, appData, x).
            objList.Insert(0, loggedUser);
            objList.Insert(1, appData);
            RequestNewWindow(newWindowType, language, objList.ToArray());
        }
        #endregion
    }
}
