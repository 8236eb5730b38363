using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IxmeTia.Applications.ERM;
using IxmeTia.Applications.GTL;
using IxmeTia.Applications.HCF;
using IxmeTia.Applications.HM3;
using IxmeTia.Applications.HRW;
using IxmeTia.Applications.HUT;
using IxmeTia.Applications.Home;
using IxmeTia.Applications.TandA;
using IxmeTia.Applications.VELTALIX;
using IxmeTia.BadgeReader;
using IxmeTia.HostApplication;
using ZTConfiguration;
using ZTGraphicLib.Controls;
using ZTTransactions.Classes;
using ZTTransactions.HRPortal;
using ZTUtilities.VersioningControl;
using ZTUtilities.WebServiceHandling;
using Xunit;

namespace IxmeTia.Tests
{
    /// <summary>
    /// A window host shown in a form (so windows load and take badge reads), with message boxes
    /// answered and recorded as they come.
    /// </summary>
    public class ShownHost : IDisposable
    {
        /// <summary>
        /// The window host under test; its container is the only control added to the form, and its
        /// manager opens the windows.
        /// </summary>
        public readonly WindowHost Host = new WindowHost();
        /// <summary>
        /// Texts of the message boxes closed by the timer, in the order they were closed; a test
        /// may clear it before a step it checks.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        private readonly Form form = new Form { Width = 480, Height = 640 };
        /// <summary>
        /// A WinForms timer, so its ticks run on the UI thread whenever messages are pumped,
        /// including inside a dialog's own message loop.
        /// </summary>
        private readonly Timer dialogs = new Timer { Interval = 50 };

        public ShownHost()
        {
            form.Controls.Add(Host.Container);
            form.Show();
            dialogs.Tick += delegate
            {
                // ToList copies the open forms first, because closing a box while enumerating
                // Application.OpenForms would change the collection; setting DialogResult closes a
                // form shown as a dialog.
                foreach (ZTMessageBox box in Application.OpenForms.OfType<ZTMessageBox>().ToList())
                {
                    // Terminal.Private reads the box's private label by name to record the shown
                    // text.
                    Messages.Add(Terminal.Private<ZTControlText>(box, "lblText").Text);
                    box.DialogResult = DialogResult.OK;
                }
            };
            dialogs.Start();
        }

        public ZTBaseWindow Current
        {
            get { return Host.Current; }
        }

        /// <summary>
        /// Fails the test if the manager refuses the window type, pumps messages so the new window
        /// loads, and returns whichever window is current afterwards.
        /// </summary>
        public ZTBaseWindow Open(Type window, params object[] parameters)
        {
            Assert.True(Host.Manager.ShowWindow(window, string.Empty, parameters));
            Application.DoEvents();
            return Host.Current;
        }

        /// <summary>
        /// Sends one key-down per character: a newline becomes Enter and a digit d becomes Keys.D0
        /// plus d, so '5' gives D5; no other character is mapped specially.
        /// </summary>
        public void Keys(string typed)
        {
            foreach (char c in typed)
                Host.Manager.SendKeyDownToWindow(new KeyEventArgs(c == '\n' ? System.Windows.Forms.Keys.Enter : System.Windows.Forms.Keys.D0 + (c - '0')));
            Application.DoEvents();
        }

        public static void Click(object owner, string control)
        {
            Click(Terminal.Private<Control>(owner, control));
        }

        /// <summary>
        /// Calls the protected Control.OnClick through reflection, which fires the Click event
        /// without any mouse input, then pumps messages so the handler's effects show.
        /// </summary>
        public static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        public void Dispose()
        {
            dialogs.Dispose();
            Host.Dispose();
            form.Dispose();
        }
    }

    public static class Users
    {
        /// <summary>A portal user as the badge check returns it, enabled for every module.</summary>
        public static HRUser Anna()
        {
            // Badge, subject and employee share subcomp 1 and subject 42, the subject id the login
            // test checks.
            return new HRUser(new Badge { IdTicket = "00A1B2", IdSubcomp = "1", IdSubject = "42", Ok = true, OkPres = true },
                new Subject { IdSubcomp = "1", IdSubject = "42", Surname = "Rossi", Name = "Anna" },
                new Employee { IdSubcomp = "1", IdSubject = "42", IdCompany = "1", IdEmploy = "7" })
            {
                LoginData = new Login(new SPContext { User = "anna", Session = "s1" }, string.Empty),
                Modules = new List<string> { "ER1NT", "ER1DC", "ER1MD", "HR2TC", "HR2TT", "HR2AN", "HR2AP", "HR2PR" },
            };
        }

        /// <summary>The portal announces its web apps (as the keep-alive does on a real portal).</summary>
        public static void WebAppsAnnounced()
        {
            // Saves one entry per WebApp value, at "/" plus its name and with the same version, so
            // every web app counts as announced.
            foreach (WebApp app in Enum.GetValues(typeof(WebApp)))
                ApplicationInfoDictionary.Save(new ApplicationInfo { WebApplication = app, Path = "/" + app, Version = "7.0.0" });
        }
    }

    public class RegistryTests
    {
        [Fact]
        public void BadgeInServicesMenuOpensTheMainMenuForThatUser()
        {
            PortalStandIn.Reset();
            // The check-badge reply is this test user whatever ticket is read, so the ticket typed
            // below still leads to subject 42.
            PortalStandIn.Reply("ZTTransactions", "ztt_keepalive", new { Status = "OK" });
            PortalStandIn.Reply("ZTTransactions", "ztt_checkbadge", new { Status = "OK", Data = Users.Anna() });
            // Allows the external badge reader in the services menu and makes a portable card read
            // start in the personal data submenu, which the menu assertion below checks.
            Configuration.SetParameterValue(SectionDef.EXTERN_READER_REGISTRATION_SCENARIOS, ParamDef.EXTERN_READER_SERVICES_MENU_SCENARIO_ALLOWED, "BADGE_READER_EXT", Configuration.EditSources.Application);
            Configuration.SetParameterValue(SectionDef.GENERIC_FUNCTIONS, ParamDef.START_MODULE_CARD_READ_PORTABLE, "PersonalData", Configuration.EditSources.Application);
            string error;
            Assert.True(HRPortalKeepAlive.Check(out error));

            using (ShownHost host = new ShownHost())
            {
                ZTBaseWindow idle = host.Open(typeof(TandAMainUI));
                // Clicks the idle screen's left header button, sends Ctrl+Shift+B, then types the
                // ticket and Enter, which must reach the portal as exactly one badge check.
                ShownHost.Click(idle, "btnHeaderSx");
                host.Host.Manager.SendKeyDownToWindow(new KeyEventArgs(System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift));
                host.Keys("00102\n");

                MainMenuUI menu = Assert.IsType<MainMenuUI>(host.Current);
                Assert.Equal("42", menu.LoggedUser.Subject.IdSubject);
                Assert.Equal(SubMenuID.PersonalData, menu.AppData.SubMenu);
                Assert.Equal("00102", PortalStandIn.Calls("ztt_checkbadge").Single()[0]);
            }
        }

        [Fact]
        public void ModuleNamedForTheBadgeIsRefusedWithoutAKey()
        {
            PortalStandIn.Reset();
            Users.WebAppsAnnounced();
            using (ShownHost host = new ShownHost())
            {
                // The main menu shows no module: only the logout button of Home.
                MainMenuUI menu = (MainMenuUI)host.Open(typeof(MainMenuUI), Users.Anna(), new HRAppData(true));
                Assert.Equal(1, Terminal.Private<int>(menu, "buttonIndex"));
                Assert.Equal(SubMenuID.Home, Terminal.Private<List<MainMenuButton>>(menu, "buttonList")[0].SubMenuId);

                // A module named by the setting is checked, and refused, before it opens.
                Assert.Equal(Licensing.ApplicationModuleLicenseCheckResult.MISSING_LICENSE,
                    menu.GetModule(GenericModuleID.Notifications).CheckEnabled(Users.Anna(), true));
                Assert.IsType<MainMenuUI>(host.Current);
            }
        }

        [Fact]
        public void RegistryOpensEachModulesFirstWindowWithUserAndAppData()
        {
            PortalStandIn.Reset();
            // Maps each module id to the first window its registry entry should request; null
            // marks ids expected to fail with the UNABLE TO LAUNCH message. Applications and
            // PersonalRequests share a window type.
            Dictionary<GenericModuleID, Type> table = new Dictionary<GenericModuleID, Type>
            {
                { GenericModuleID.Notifications, typeof(ERMPostItUI) },
                { GenericModuleID.Documents, typeof(ERMCompanyCommsUI) },
                { GenericModuleID.MyDocuments, typeof(ERMDocumentsUI) },
                { GenericModuleID.TandA, typeof(HRWMonthlyCardUI) },
                { GenericModuleID.Totalizers, typeof(HRWCountersUI) },
                { GenericModuleID.Anomalies, typeof(HRWCalendarUI) },
                { GenericModuleID.Applications, typeof(HRWRequestStatusFilterUI) },
                { GenericModuleID.PersonalRequests, typeof(HRWRequestStatusFilterUI) },
                { GenericModuleID.MiniCanteenND, typeof(HM3ReservationCountersTimesUI) },
                { GenericModuleID.ProductionGO, typeof(GTLTransactionStartUI) },
                { GenericModuleID.GTL_TRANSACTION, typeof(GTLTransactionStartUI) },
                { GenericModuleID.MyShifts, typeof(HUTMyShiftsUI) },
                { GenericModuleID.WorkgroupShifts, typeof(HUTWorkgroupShiftsUI) },
                { GenericModuleID.CarPickup, typeof(HCFCheckCarUI) },
                { GenericModuleID.Edenred, typeof(EDENREDMainUI) },
                { GenericModuleID.IncomingRequests, null },
                { GenericModuleID.ManualCambioTurno, null },
                { GenericModuleID.MODULE_EXT_CERT, null },
                { GenericModuleID.MODULE_TGA, null },
                { GenericModuleID.MODULE_DOC_MGMT, null },
                { GenericModuleID.BRM, null },
            };
            using (ShownHost host = new ShownHost())
            {
                foreach (KeyValuePair<GenericModuleID, Type> row in table)
                {
                    // Each row starts from a fresh idle window, whose NewWindowRequested event
                    // records the request the module makes.
                    ZTBaseWindow owner = host.Open(typeof(TandAMainUI));
                    // Counts instances of the expected type already in the container, since
                    // earlier rows may have built one: when PersonalRequests runs after
                    // Applications, one HRWRequestStatusFilterUI is already there, so the check
                    // below expects two.
                    int built = row.Value == null ? 0 : host.Host.Container.Controls.Cast<Control>().Count(c => c.GetType() == row.Value);
                    ShowWindowEventArgs request = null;
                    owner.NewWindowRequested += (s, e) => request = e;
                    host.Messages.Clear();
                    HRUser user = Users.Anna();
                    HRAppData appData = new HRAppData(true);
                    string message = string.Empty;

                    // Passes an empty string and null for the other two arguments; messages are
                    // pumped afterwards so the windows manager builds the requested window.
                    owner.GetModule(row.Key).OpenModuleAction(user, string.Empty, appData, null, ref message);
                    Application.DoEvents();

                    if (row.Value == null)
                    {
                        Assert.Null(request);
                        // The failure text has the enum name in brackets after a line break, for
                        // example "UNABLE TO LAUNCH\nMODULE (BRM)".
                        Assert.Equal("UNABLE TO LAUNCH\nMODULE (" + row.Key + ")", message);
                        continue;
                    }
                    // The request must name the expected window and pass the very same user and
                    // app data instances, first and second.
                    Assert.Equal(row.Value, request.NewWindowType);
                    Assert.Same(user, request.NewWindowParams[0]);
                    Assert.Same(appData, request.NewWindowParams[1]);
                    // Built by the windows manager (shown, or left hidden when its data, which
                    // the portal has none of here, could not be loaded).
                    Assert.Equal(built + 1, host.Host.Container.Controls.Cast<Control>().Count(c => c.GetType() == row.Value));
                }
            }
        }

        [Fact]
        public void ModuleThatNeedsThePinOpensPinRequestThenTheModule()
        {
            PortalStandIn.Reset();
            Users.WebAppsAnnounced();
            PortalStandIn.Reply("ERMMobile", "usws_bnotifiche", new { status = "OK", documenti = new object[0] });
            using (ShownHost host = new ShownHost())
            {
                ZTBaseWindow owner = host.Open(typeof(TandAMainUI));
                HRUser user = Users.Anna();
                // NeedPin on the app data makes the module show the PIN request before its own
                // window.
                HRAppData appData = new HRAppData(true) { NeedPin = true };
                string message = string.Empty;
                owner.GetModule(GenericModuleID.MyDocuments).OpenModuleAction(user, string.Empty, appData, null, ref message);

                Assert.IsType<PersonalPinRequest>(host.Current);
                // Typing the PIN and Enter moves on to the documents window with the same user,
                // who now has the PIN marked checked and its value stored.
                host.Keys("12345\n");

                ERMDocumentsUI documents = Assert.IsType<ERMDocumentsUI>(host.Current);
                Assert.Same(user, documents.LoggedUser);
                Assert.True(user.Pin.Checked);
                Assert.Equal("12345", user.Pin.Value);
            }
        }

        [Fact]
        public void HomeAndLogoutGoBackToTheMenuAndTheIdleScreen()
        {
            PortalStandIn.Reset();
            using (ShownHost host = new ShownHost())
            {
                HRUser user = Users.Anna();
                // Starts in the Shifts submenu so the left header button has a level to go back up
                // from.
                HRAppData appData = new HRAppData(true) { SubMenu = SubMenuID.Shifts };
                MainMenuUI submenu = (MainMenuUI)host.Open(typeof(MainMenuUI), user, appData);

                ShownHost.Click(submenu, "btnHeaderSx");
                MainMenuUI home = Assert.IsType<MainMenuUI>(host.Current);
                Assert.Equal(SubMenuID.Home, home.AppData.SubMenu);
                Assert.Same(user, home.LoggedUser);

                // The first Home button is the logout one, which returns to the idle screen.
                ShownHost.Click(Terminal.Private<List<MainMenuButton>>(home, "buttonList")[0]);
                Assert.IsType<TandAMainUI>(host.Current);
            }
        }
    }
}
