/*
 * Exercises the ERM module windows: company communications, personal documents, notifications and
 * the personal PIN. Each test resets the portal replies through Start and queues a usws_bnotifiche
 * reply through Alerts. It then opens a module the way the idle screen's registry does through
 * OpenModule, and clicks rows or types keys in a ShownHost. Asserts cover the window left current,
 * the arguments recorded for each portal call, the files written to the temporary folder and the
 * user's PIN state. One test runs inside a real ZTMainForm instead, reaching its manager and
 * current window through private fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CommonUtilities;
using IxmeTia.Applications.ERM;
using IxmeTia.Applications.Home;
using IxmeTia.Applications.TandA;
using IxmeTia.HostApplication;
using IxmeTia.Interfaces.ERM.Classes;
using ZTConfiguration;
using ZTGraphicLib.Controls;
using ZTGraphicLib.GraphicsObjects;
using ZTTransactions.Classes;
using ZTUtilities.WebServiceHandling;
using Xunit;

namespace IxmeTia.Tests
{
    public class ErmTests
    {
        /// <summary>
        /// Text that starts like a PDF header; it is base64 encoded into replies and compared with
        /// the saved files.
        /// </summary>
        private const string Pdf = "%PDF-1.4 payslip";

        /// <summary>Opens a module from the idle screen's registry, entered behind the licence check.</summary>
        private static void Start()
        {
            // Runs before each test so that replies and recorded calls from earlier tests don't
            // carry over.
            PortalStandIn.Reset();
            Users.WebAppsAnnounced();
        }

        private static HRUser OpenModule(ShownHost host, GenericModuleID module, bool needPin = false)
        {
            // The module is reached from an opened TandAMainUI; the module's own window then
            // replaces it in the host.
            ZTBaseWindow owner = host.Open(typeof(TandAMainUI));
            HRUser user = Users.Anna();
            string message = string.Empty;
            // Online app data (true); with needPin the PIN request window comes first, as the PIN
            // tests expect. The user is returned so tests can set or read its PIN.
            owner.GetModule(module).OpenModuleAction(user, string.Empty, new HRAppData(true) { NeedPin = needPin, ApplicationName = "ERM" }, null, ref message);
            Application.DoEvents();
            return user;
        }

        private static List<T> Items<T>(Control parent) where T : Control
        {
            // Direct children of type T come first, then every child, T or not, is searched in
            // turn, so rows nested at any depth are found.
            List<T> found = parent.Controls.OfType<T>().ToList();
            foreach (Control child in parent.Controls)
                found.AddRange(Items<T>(child));
            return found;
        }

        private static string Alerts(object reply)
        {
            // Queues the reply for the next usws_bnotifiche call; the tests send lists, document
            // fetches, PIN checks and read marks through this one service.
            PortalStandIn.Reply("ERMMobile", "usws_bnotifiche", reply);
            return "usws_bnotifiche";
        }

        [Fact]
        public void CommunicationsAreListedAndANoteIsShown()
        {
            Start();
            using (ShownHost host = new ShownHost())
            {
                Alerts(new { status = "OK", comunicazioni = new object[] {
                    new { codAlert = "C1", titolo = "Canteen closed", data = "2026-03-02", note = "&lt;b&gt;Closed on Friday&lt;/b&gt;" },
                    new { codAlert = "C2", titolo = "Policy", data = "2026-03-01", link = "DMS:42" } } });
                OpenModule(host, GenericModuleID.Documents);

                ERMCompanyCommsUI comms = Assert.IsType<ERMCompanyCommsUI>(host.Current);
                List<ERMCompanyCommItem> rows = Items<ERMCompanyCommItem>(comms);
                Assert.Equal(2, rows.Count);
                // Before any row is clicked, the list request is the only usws_bnotifiche call,
                // and it has exactly these three arguments.
                Assert.Equal(new[] { "1", "9999", "" }, PortalStandIn.Calls("usws_bnotifiche").Single());

                ShownHost.Click(rows[0]);
                Assert.IsType<ERMHtmlViewer>(host.Current);
                // The note arrives HTML-escaped, and the viewer page written for C1 holds it
                // unescaped.
                string page = Directory.GetFiles(ConstantValues.Cvd.DIR_APP_TEMP, "*_C1.html").Single();
                Assert.Contains("<b>Closed on Friday</b>", File.ReadAllText(page));
            }
        }

        [Fact]
        public void CommunicationDocumentsAreDownloadedFromTheServiceOrThePortal()
        {
            Start();
            using (ShownHost host = new ShownHost())
            {
                Alerts(new { status = "OK", comunicazioni = new object[] {
                    new { codAlert = "C2", titolo = "Policy", data = "2026-03-01", link = "DMS:42" },
                    new { codAlert = "C3", titolo = "Rules", data = "2026-03-01", link = "files/rules.pdf" } } });
                OpenModule(host, GenericModuleID.Documents);
                // Queued after the list has loaded, because this reply is needed only when the DMS
                // row is clicked.
                PortalStandIn.Reply("ERMMobile", "usws_fwbgetcompanycommunication", new { status = "OK", mimetype = "PDF", payload = Convert.ToBase64String(Encoding.ASCII.GetBytes(Pdf)) });
                // For the link files/rules.pdf, the test places the file at
                // DataFolder/files/files/rules.pdf.
                Directory.CreateDirectory(Path.Combine(PortalStandIn.DataFolder, "files", "files"));
                File.WriteAllText(Path.Combine(PortalStandIn.DataFolder, "files", "files", "rules.pdf"), Pdf + " rules");

                List<ERMCompanyCommItem> rows = Items<ERMCompanyCommItem>(host.Current);
                ShownHost.Click(rows[0]);
                // The DMS link goes through the service with the alert code as first argument; the
                // payload is decoded and saved with the reply's mimetype as its extension, upper
                // case here.
                Assert.Equal("C2", PortalStandIn.Calls("usws_fwbgetcompanycommunication").Single()[0]);
                Assert.Equal(Pdf, File.ReadAllText(Directory.GetFiles(ConstantValues.Cvd.DIR_APP_TEMP, "*_C2.PDF").Last()));

                ShownHost.Click(rows[1]);
                Assert.Equal(Pdf + " rules", File.ReadAllText(Directory.GetFiles(ConstantValues.Cvd.DIR_APP_TEMP, "*_C3.pdf").Last()));
            }
        }

        [Fact]
        public void DocumentIsFetchedWithThePinAndSaved()
        {
            Start();
            using (ShownHost host = new ShownHost())
            {
                Alerts(new { status = "OK", documenti = new object[] { new { codAlert = "D1", titolo = "Payslip March", data = "2026-03-27" } },
                    contenuto = Convert.ToBase64String(Encoding.ASCII.GetBytes(Pdf)) });
                HRUser user = OpenModule(host, GenericModuleID.MyDocuments);
                // Set after the module has opened, so the PIN is only read when the row is
                // clicked.
                user.Pin.Value = "12345";
                ERMDocumentItem row = Items<ERMDocumentItem>(host.Current).Single();

                ShownHost.Click(row);

                // The fetch sends "3", the encrypted PIN and the document code; a successful fetch
                // also marks the PIN checked.
                Assert.Equal(new[] { "3", PasswordEncryptor.Encrypt("12345"), "D1" }, PortalStandIn.Calls("usws_bnotifiche").Last());
                Assert.Equal(Pdf, File.ReadAllText(Directory.GetFiles(ConstantValues.Cvd.DIR_APP_TEMP, "*_D1.pdf").Last()));
                Assert.True(user.Pin.Checked);
            }
        }

        [Fact]
        public void DocumentOpenedWithThePinIsMarkedReadThroughTheViewer()
        {
            Start();
            // Private static field holding the main form; it is set so that lookups of the main
            // form find this one, and cleared before the form is disposed.
            FieldInfo mainForm = typeof(AppsLoader).GetField("mainFrm", BindingFlags.Static | BindingFlags.NonPublic);
            using (ZTMainForm form = new ZTMainForm(typeof(TandAMainUI), string.Empty))
            {
                mainForm.SetValue(null, form);
                form.Show();
                Application.DoEvents();
                // Terminal.Private reads private fields, here the form's windows manager and,
                // below, its current window.
                ZTWindowsManager manager = Terminal.Private<ZTWindowsManager>(form, "windowsManager");
                HRUser user = Users.Anna();
                string message = string.Empty;
                Alerts(new { status = "OK", documenti = new object[] { new { codAlert = "D1", titolo = "Payslip March", data = "2026-03-27" } },
                    contenuto = Convert.ToBase64String(Encoding.ASCII.GetBytes(Pdf)) });
                Terminal.Private<ZTBaseWindow>(manager, "currentWindow").GetModule(GenericModuleID.MyDocuments)
                    .OpenModuleAction(user, string.Empty, new HRAppData(true) { NeedPin = true, ApplicationName = "ERM" }, null, ref message);
                Application.DoEvents();
                foreach (char c in "12345\n")
                    manager.SendKeyDownToWindow(new KeyEventArgs(c == '\n' ? Keys.Enter : Keys.D0 + (c - '0')));
                ShownHost.Click(Items<ERMDocumentItem>(Terminal.Private<ZTBaseWindow>(manager, "currentWindow")).Single());
                Assert.IsType<ERMDocumentsUI>(Terminal.Private<ZTBaseWindow>(manager, "currentWindow"));
                // Opening a document after a PIN entry marks it read with "4", an empty string and
                // the code, and the documents list stays current.
                Assert.Equal(new[] { "4", "", "D1" }, PortalStandIn.Calls("usws_bnotifiche").Last());
                mainForm.SetValue(null, null);
                form.DisposeChilds();
            }
        }

        [Fact]
        public void WrongPinIsRefusedAndTooManyLockIt()
        {
            Start();
            using (ShownHost host = new ShownHost())
            {
                HRUser user = OpenModule(host, GenericModuleID.MyDocuments, true);
                // Replies are queued before each entry because the PIN check is sent on Enter;
                // error 36 keeps the PIN request open and shows a wrong PIN message.
                Alerts(new { status = "KO", errorCode = 36, errorDescription = "wrong code" });
                host.Keys("1111\n");
                Assert.IsType<PersonalPinRequest>(host.Current);
                Assert.Contains("Wrong PIN inserted !", host.Messages);
                Assert.False(user.Pin.Checked);

                // Error 35 sets the login PIN status to NOT_WORKING while the request window
                // stays.
                Alerts(new { status = "KO", errorCode = 35, errorDescription = "locked" });
                host.Keys("2222\n");
                Assert.IsType<PersonalPinRequest>(host.Current);
                Assert.Equal(PinStatus.NOT_WORKING, user.LoginData.PinStatus);

                // Too short for the configured length: nothing is sent.
                int sent = PortalStandIn.Calls("usws_bnotifiche").Count;
                host.Keys("12\n");
                Assert.Equal(sent, PortalStandIn.Calls("usws_bnotifiche").Count);
                Assert.Contains("Pin Length is not correct", host.Messages);
            }
        }

        [Fact]
        public void NotificationsAreListedAndOneIsMarkedRead()
        {
            Start();
            using (ShownHost host = new ShownHost())
            {
                Alerts(new { status = "OK", notifiche = new object[] {
                    new { codAlert = "N1", titolo = "Badge expiring", data = "2026-03-02", testo = "Renew it", livello = "W" },
                    new { codAlert = "N2", titolo = "Welcome", data = "2026-03-01", testo = "Hi", livello = "I" } } });
                OpenModule(host, GenericModuleID.Notifications);

                ERMPostItUI list = Assert.IsType<ERMPostItUI>(host.Current);
                List<ERMPostItItem> rows = Items<ERMPostItItem>(list);
                Assert.Equal(new ZTStoredImage?[] { ZTStoredImage.warningMsg43, ZTStoredImage.infoMsg43 },
                    rows.Select(r => Terminal.Private<ZTControl>(r, "postItImage").Image).ToArray());

                ShownHost.Click(rows[0]);

                ERMPostItDetailsUI detail = Assert.IsType<ERMPostItDetailsUI>(host.Current);
                Assert.Equal("Badge expiring", Terminal.Private<ZTControlText>(detail, "lblPostItTitle").Text);
                // Opening a notification marks it read with "4", an empty string and its code, and
                // the details window keeps only the remaining notifications.
                Assert.Equal(new[] { "4", "", "N1" }, PortalStandIn.Calls("usws_bnotifiche").Last());
                Assert.Equal(new[] { "N2" }, Terminal.Private<NotificationJson>(detail, "notifications").Notes.Select(n => n.AlertId).ToArray());
            }
        }

        [Fact]
        public void PinChangeIsSentThenTheModuleOpens()
        {
            Start();
            using (ShownHost host = new ShownHost())
            {
                HRUser user = OpenModule(host, GenericModuleID.MyDocuments, true);
                // The change reply is queued first, then an empty documents list for the module
                // that opens after the change.
                PortalStandIn.Reply("ERMMobile", "usws_bchangepin", new { Status = "OK" });
                Alerts(new { status = "OK", documenti = new object[0] });

                // The header button starts a PIN change instead of a PIN entry.
                ShownHost.Click(host.Current, "btnHeaderDx1");
                // Old PIN, new PIN and its confirmation, each ended by Enter; only old and new are
                // sent, both encrypted, and the user's PIN becomes the new one.
                host.Keys("1234\n5678\n5678\n");

                Assert.Equal(new[] { PasswordEncryptor.Encrypt("1234"), PasswordEncryptor.Encrypt("5678") }, PortalStandIn.Calls("usws_bchangepin").Single());
                Assert.IsType<ERMDocumentsUI>(host.Current);
                Assert.Equal("5678", user.Pin.Value);
            }
        }
    }
}
