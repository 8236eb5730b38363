/*
 * Builds a menu window whose buttons come from the licensed application modules, grouped into
 * sub-menus. The constructor records this window in appData, sets up the header buttons for the
 * current sub-menu, gathers the 18 designer buttons into buttonList in numeric order, sets the
 * title and then fills the buttons. SetButton checks each module's licence and records its
 * sub-menu in submenus. It fills the next free button only when the module belongs to the sub-menu
 * being shown. SetSubMenu then adds, on the Home page only, one button per sub-menu that gained an
 * enabled module. Both share the buttonIndex cursor, and clicks either open a module or ask for a
 * new menu window with a different appData.SubMenu.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IxmeTia.HostApplication;
using IxmeTia.Licensing;
using ZTConfiguration;
using ZTTransactions.Classes;
using ZTUtilities.Logging;
using ZTGraphicLib.GraphicsObjects;

namespace IxmeTia.Applications.Home
{
    public partial class MainMenuUI: HRAppWindow, CommonUtilities.Localization.ILocalizableWindow
    {
        /// <summary>
        /// Runs only the designer layout: buttonList and submenus stay null and no button gets data
        /// or a click handler.
        /// </summary>
        public MainMenuUI()
        {
            InitializeComponent();
        }

        public MainMenuUI(string language
            , HRUser _user
            , HRAppData _appData
            )
            : base(language, _user, _appData, true)
        {
            InitializeComponent();

            // Overwrites the shared appData so the host sees this window as the Home application,
            // variant 0, without a PIN prompt, whatever window held it before.
            appData.ApplicationName = "Home";
            appData.Variant = 0;
            appData.NeedPin = false;
            _applicationName = appData.ApplicationName;

            // On the Home page the back-style header buttons are hidden and get no handler; inside
            // a sub-menu both are shown and both lead back to Home.
            if (appData.SubMenu == SubMenuID.Home)
            {
                this.btnHeaderSx.Visible = false;
                this.btnHeaderDx2.Visible = false;
            }
            else
            {
                this.btnHeaderSx.Visible = true;
                this.btnHeaderSx.Click += btnHeaderSx_Click;
                this.btnHeaderDx2.Image = ZTStoredImage.Timestamp;
                this.btnHeaderDx2.Visible = true;
                this.btnHeaderDx2.Click += btnHeaderDx2_Click;
            }

            // List position is the fill order: the first filled slot is btnMenu1 and the
            // eighteenth is btnMenu18, whatever their designer locations or z-order.
            buttonList = new List<MainMenuButton>();
            buttonList.Add(this.btnMenu1);
            buttonList.Add(this.btnMenu2);
            buttonList.Add(this.btnMenu3);
            buttonList.Add(this.btnMenu4);
            buttonList.Add(this.btnMenu5);
            buttonList.Add(this.btnMenu6);
            buttonList.Add(this.btnMenu7);
            buttonList.Add(this.btnMenu8);
            buttonList.Add(this.btnMenu9);
            buttonList.Add(this.btnMenu10);
            buttonList.Add(this.btnMenu11);
            buttonList.Add(this.btnMenu12);
            buttonList.Add(this.btnMenu13);
            buttonList.Add(this.btnMenu14);
            buttonList.Add(this.btnMenu15);
            buttonList.Add(this.btnMenu16);
            buttonList.Add(this.btnMenu17);
            buttonList.Add(this.btnMenu18);

            // The title depends only on appData.SubMenu. SetButtons must come after buttonList is
            // built, because every filled button is reached through buttonList[buttonIndex].
            SetSubMenuTitle();
            SetButtons();
        }

        private void SetButtons()
        {
            // Logs the online flag that SetButton later passes to each licence check, so the log
            // shows which mode decided the enabled modules.
            String txt = string.Format("checking modules: {0}:", appData.OnlineKeepAlive ? "ONLINE" : "OFFLINE");
            LogWriter.WriteLogEntry(txt, LogLevel.DEBUG);

            // Resets the shared cursor and the sub-menu set. Home is put in first, so the Home
            // sub-menu button is offered even when no enabled module belongs to Home.
            buttonIndex = 0;
            submenus = new List<SubMenuID>();
            submenus.Add(SubMenuID.Home);

            // Modules missing from this switch are skipped silently; each listed case passes a
            // localization key equal to the enum name and an English fallback caption.
            foreach (GenericModuleID modId in ApplicationModuleLicense.Modules)
            {
                GenericModuleID module = modId;

                switch (module)
                {
                    case GenericModuleID.Notifications:
                        SetButton(GetApplicationStringLocalized(GenericModuleID.Notifications.ToString(), "Notifications"), ZTStoredImage.Question, GenericModuleID.Notifications);
                        break;
                    case GenericModuleID.Documents:
                        SetButton(GetApplicationStringLocalized(GenericModuleID.Documents.ToString(), "Company\ncommunications"), ZTStoredImage.Internal_mail, GenericModuleID.Documents);
                        break;
                    case GenericModuleID.MyDocuments:
                        SetButton(GetApplicationStringLocalized(GenericModuleID.MyDocuments.ToString(), "Personal\ndocuments"), ZTStoredImage.Take_home, GenericModuleID.MyDocuments);
                        break;
                    case GenericModuleID.BRM:
                        SetButton(GetApplicationStringLocalized(GenericModuleID.BRM.ToString(), "WorkFlow"), ZTStoredImage.Business_process_management, GenericModuleID.BRM);
                        break;
                    case GenericModuleID.TandA:
                        SetButton(GetApplicationStringLocalized(GenericModuleID.TandA.ToString(), "Timecard"), ZTStoredImage.Clock_withe_withe, GenericModuleID.TandA);
                        break;
                    case GenericModuleID.Totalizers:
                        SetButton(GetApplicationStringLocalized(GenericModuleID.Totalizers.ToString(), "Totalizers"), ZTStoredImage.Report, GenericModuleID.Totalizers);
                        break;
                    case GenericModuleID.Anomalies:
                        SetButton(GetApplicationStringLocalized(GenericModuleID.Anomalies.ToString(), "Anomalies"), ZTStoredImage.Decline, GenericModuleID.Anomalies);
                        break;
                    case GenericModuleID.Applications:
                        SetButton(GetApplicationStringLocalized(GenericModuleID.Applications.ToString(), "Requests"), ZTStoredImage.Free, GenericModuleID.Applications);
                        break;
                    case GenericModuleID.MiniCanteenNTD1:
                        SetButton(GetApplicationStringLocalized(GenericModuleID.MiniCanteenNTD1.ToString(), "Canteen\nreservation"), ZTStoredImage.Business_process_management, GenericModuleID.MiniCanteenNTD1);
                        break;
                    // Shares its fallback caption with MiniCanteenNTD1 but is looked up under its
                    // own key, so the two can be localized apart.
                    case GenericModuleID.MiniCanteenNTD2:
                        SetButton(GetApplicationStringLocalized(GenericModuleID.MiniCanteenNTD2.ToString(), "Canteen\nreservation"), ZTStoredImage.Blue_cutlery, GenericModuleID.MiniCanteenNTD2);
                        break;
                    case GenericModuleID.MiniCanteenND:
                        SetButton(GetApplicationStringLocalized(GenericModuleID.MiniCanteenND.ToString(), "Reservation\nCounters"), ZTStoredImage.Blue_cutlery, GenericModuleID.MiniCanteenND);
                        break;
                    case GenericModuleID.ProductionGO:
                        SetButton(GetApplicationStringLocalized(GenericModuleID.ProductionGO.ToString(), "Production\nGO"), ZTStoredImage.Vehicle_driverless, GenericModuleID.ProductionGO);
                        break;
                    case GenericModuleID.MyShifts:
                        SetButton(GetApplicationStringLocalized(GenericModuleID.MyShifts.ToString(), "My shifts"), ZTStoredImage.Calendar, GenericModuleID.MyShifts);
                        break;
                    case GenericModuleID.WorkgroupShifts:
                        SetButton(GetApplicationStringLocalized(GenericModuleID.WorkgroupShifts.ToString(), "Workgroup\nShifts"), ZTStoredImage.Calendar_add, GenericModuleID.WorkgroupShifts);
                        break;
                    case GenericModuleID.ManualCambioTurno:
                        SetButton(GetApplicationStringLocalized(GenericModuleID.ManualCambioTurno.ToString(), "Change\nshift request"), ZTStoredImage.Calendar_arrow, GenericModuleID.ManualCambioTurno);
                        break;
                    case GenericModuleID.PersonalRequests:
                        SetButton(GetApplicationStringLocalized(GenericModuleID.PersonalRequests.ToString(), "Personal\nrequests"), ZTStoredImage.Briefcaseedit, GenericModuleID.PersonalRequests);
                        break;
                    case GenericModuleID.IncomingRequests:
                        SetButton(GetApplicationStringLocalized(GenericModuleID.IncomingRequests.ToString(), "Incoming\nrequests"), ZTStoredImage.Briefcaseedit, GenericModuleID.IncomingRequests);
                        break;
                    case GenericModuleID.CarPickup:
                        SetButton(GetApplicationStringLocalized(GenericModuleID.CarPickup.ToString(), "Car\npickup"), ZTStoredImage.Forklift, GenericModuleID.CarPickup);
                        break;
                }
            }

            // These calls run after the module loop, so submenus already holds every sub-menu with
            // an enabled module. Their order fixes the order of the sub-menu buttons that follow
            // the module buttons on the Home page.
            SetSubMenu(GetApplicationStringLocalized(SubMenuID.Home.ToString(), "Home Page\n(Logout)"), ZTStoredImage.Nature1, SubMenuID.Home);
            SetSubMenu(GetApplicationStringLocalized(SubMenuID.PersonalData.ToString(), "Personal\nData"), ZTStoredImage.Advanced_sorting, SubMenuID.PersonalData);
            SetSubMenu(GetApplicationStringLocalized(SubMenuID.TimeAndAttendance.ToString(), "Time and\nAttendance"), ZTStoredImage.Clock_withe_withe, SubMenuID.TimeAndAttendance);
            SetSubMenu(GetApplicationStringLocalized(SubMenuID.Canteen.ToString(), "Canteen"), ZTStoredImage.Blue_cutlery, SubMenuID.Canteen);
            SetSubMenu(GetApplicationStringLocalized(SubMenuID.Production.ToString(), "Production"), ZTStoredImage.Engineering, SubMenuID.Production);
            SetSubMenu(GetApplicationStringLocalized(SubMenuID.Shifts.ToString(), "Shifts"), ZTStoredImage.Shift, SubMenuID.Shifts);
            SetSubMenu(GetApplicationStringLocalized(SubMenuID.Car.ToString(), "Cars"), ZTStoredImage.Forklift, SubMenuID.Car);

            // Called outside the loop, so this button is tried whether or not Edenred is in
            // ApplicationModuleLicense.Modules. Because it runs after the SetSubMenu calls, its
            // sub-menu is added to submenus too late to create a sub-menu button for it.
            SetButton(GetApplicationStringLocalized("EDENRED_card_services", "EDENRED"), ZTStoredImage.Credit_cards, GenericModuleID.Edenred);
        }

        /// <summary>
        /// Fills the next button slot with a module when its licence check returns OK and it
        /// belongs to the sub-menu on screen. A non-OK result leaves both submenus and buttonIndex
        /// unchanged.
        /// </summary>
        private void SetButton(string caption, ZTStoredImage image, GenericModuleID moduleId)
        {
            ZTModule m = GetModule(moduleId);
            ApplicationModuleLicenseCheckResult res = m.CheckEnabled(this.loggedUser, appData.OnlineKeepAlive);
            if (res != ApplicationModuleLicenseCheckResult.OK)
            {
                return;
            }

            // Records the module's sub-menu even when the module is shown elsewhere, so the Home
            // page can later offer a button for that sub-menu. Using Contains keeps each sub-menu
            // listed once.
            if (!this.submenus.Contains(m.SubMenu))
            {
                this.submenus.Add(m.SubMenu);
            }

            // Example: on the Canteen page, an enabled module whose sub-menu is Shifts still adds
            // Shifts to submenus here, but it takes no button.
            if (m.SubMenu != this.appData.SubMenu)
            {
                return;
            }

            // With buttonList holding 18 buttons, buttonIndex must stay below 18 across all
            // module, sub-menu and Edenred buttons together; otherwise the list indexer throws
            // ArgumentOutOfRangeException.
            this.buttonList[buttonIndex].SetData(caption, image, moduleId);
            this.buttonList[buttonIndex].Click += MainMenuUI_ButtonClick;
            buttonIndex++;
        }

        /// <summary>
        /// Sub-menu buttons exist only on the Home page and only for sub-menus gathered in
        /// submenus. They use the same slot cursor, so they follow any Home module buttons.
        /// </summary>
        private void SetSubMenu(string caption, ZTStoredImage image, SubMenuID buttonSubMenu)
        {
            if (appData.SubMenu != SubMenuID.Home)
                return;

            if (!this.submenus.Contains(buttonSubMenu))
                return;

            this.buttonList[buttonIndex].SetData(caption, image, buttonSubMenu);
            this.buttonList[buttonIndex].Click += btn_SubMenu;
            this.buttonIndex++;
        }

        /// <summary>
        /// Looks up the key formed from the sub-menu name plus "_title", for example
        /// "Canteen_title", with an English fallback. A SubMenuID not listed here leaves
        /// lblWindowTitle.Text as the designer left it.
        /// </summary>
        private void SetSubMenuTitle()
        {
            switch (appData.SubMenu)
            {
                case SubMenuID.Home:
                    this.lblWindowTitle.Text = GetApplicationStringLocalized(SubMenuID.Home.ToString() + "_title", "Services menu");
                    break;
                case SubMenuID.PersonalData:
                    this.lblWindowTitle.Text = GetApplicationStringLocalized(SubMenuID.PersonalData.ToString() + "_title", "Personal data menu");
                    break;
                case SubMenuID.TimeAndAttendance:
                    this.lblWindowTitle.Text = GetApplicationStringLocalized(SubMenuID.TimeAndAttendance.ToString() + "_title", "Time and attendance menu");
                    break;
                case SubMenuID.Canteen:
                    this.lblWindowTitle.Text = GetApplicationStringLocalized(SubMenuID.Canteen.ToString() + "_title", "Canteen menu");
                    break;
                case SubMenuID.Production:
                    this.lblWindowTitle.Text = GetApplicationStringLocalized(SubMenuID.Production.ToString() + "_title", "Production menu");
                    break;
                case SubMenuID.Shifts:
                    this.lblWindowTitle.Text = GetApplicationStringLocalized(SubMenuID.Shifts.ToString() + "_title", "Shifts menu");
                    break;
                case SubMenuID.Car:
                    this.lblWindowTitle.Text = GetApplicationStringLocalized(SubMenuID.Car.ToString() + "_title", "Cars menu");
                    break;
            }
        }

        /// <summary>
        /// Both header handlers do the same thing: switch appData back to Home and ask the host for
        /// a fresh menu window, which reruns the constructor's button logic.
        /// </summary>
        void btnHeaderSx_Click(object sender, EventArgs e)
        {
            appData.SubMenu = SubMenuID.Home;
            RequestNewMainMenuWindow();
        }

        void btnHeaderDx2_Click(object sender, EventArgs e)
        {
            appData.SubMenu = SubMenuID.Home;
            RequestNewMainMenuWindow();
        }

        /// <summary>
        /// The Home sub-menu button does not rebuild the menu: it opens TandAMainUI with an empty
        /// string argument. Any other sub-menu button stores its id in appData and requests a new
        /// menu window built for that sub-menu.
        /// </summary>
        void btn_SubMenu(object sender, EventArgs e)
        {
            MainMenuButton btn = (MainMenuButton)sender;
            if (btn.SubMenuId == SubMenuID.Home)
            {
                RequestNewWindow( typeof(IxmeTia.Applications.TandA.TandAMainUI), string.Empty);
                return;
            }

            appData.SubMenu = btn.SubMenuId;
            RequestNewMainMenuWindow();
        }

        /// <summary>
        /// Resolves the module again from the button's ModuleId and delegates the opening to it,
        /// passing the logged user, language and the module's own AppData. The message returned
        /// through msg is not read here.
        /// </summary>
        void MainMenuUI_ButtonClick(object sender, EventArgs e)
        {
            MainMenuButton btn = (MainMenuButton)sender;

            ZTModule m = GetModule(btn.ModuleId);
            string msg = string.Empty;
            m.OpenModuleAction(this.loggedUser, this._language, m.AppData, null, ref msg);
        }
    }
}
