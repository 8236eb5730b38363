/*
 * Drives the maintenance part of the terminal through the windows manager of a FormWindowHost: the
 * PIN request, the menu at each access level, and each screen the menu opens. The helpers tap
 * controls by invoking their protected On* handlers, type keys through HandleKeyDown, read private
 * fields and controls by name through Terminal.Private, and collect message box texts with
 * HrSelfService.Answering. Several tests change stores that later tests read (the PIN table,
 * static retry fields, configuration parameters, database rows, the form factor and the crontab)
 * and put them back in a finally block. Assertions check the current window, the messages shown
 * and what reached the configuration, the database or files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CommonUtilities.BSP;
using IxmeTia.Applications.Config;
using IxmeTia.Applications.TandA;
using IxmeTia.BadgeReader;
using IxmeTia.HostApplication;
using IxmeTia.SchedulerUtils;
using SQLiteDBManager;
using ZTConfiguration;
using ZTGraphicLib.Controls;
using ZTTransactions.Classes;
using ZTTransactions.ClassDbWrappers;
using ZTTransactions.Messages;
using ZTUtilities.Utility;
using Xunit;
using Cvd = CommonUtilities.ConstantValues.Cvd;

namespace IxmeTia.Tests
{
    /// <summary>Maintenance: the PIN, the menu and each screen it opens, through the windows manager.</summary>
    public class MaintenanceTests
    {
        #region Helpers
        /// <summary>A window host shown in a form, as the main form shows it, so windows get their Load.</summary>
        private static T Get<T>(object owner, string name)
        {
            // Reads the named private member of owner through Terminal.Private; the tests use it
            // for controls, fields and counters alike.
            return Terminal.Private<T>(owner, name);
        }

        /// <summary>A click or double click as the control raises it.</summary>
        private static void Raise(Control control, string onEvent = "OnClick")
        {
            // Finds the protected handler by name with a single EventArgs parameter and invokes it
            // as the control would on a real tap; DoEvents then processes queued window messages
            // before the caller checks the result.
            control.GetType().GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(EventArgs) }, null)
                .Invoke(control, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        private static void Click(object window, string control)
        {
            // Taps a private control of the window, found by its field name.
            Raise(Get<Control>(window, control));
        }

        /// <summary>Keys typed on the window, as the main form passes them.</summary>
        private static void Type(ZTBaseWindow window, string text)
        {
            // Digits only: each char becomes Keys.D0 plus its distance from '0', so '3' is
            // Keys.D3; Enter after the last digit submits the entry.
            foreach (char c in text)
                window.HandleKeyDown(new KeyEventArgs(Keys.D0 + (c - '0')));
            window.HandleKeyDown(new KeyEventArgs(Keys.Enter));
        }

        private static List<string> Answering(DialogResult answer, Action action)
        {
            // Returns the texts of the message boxes shown during action, each answered with
            // answer.
            return HrSelfService.Answering(answer, action);
        }

        private static List<string> Answering(Action action)
        {
            // Most prompts here only need OK.
            return Answering(DialogResult.OK, action);
        }

        private static ZTBaseWindow Open(WindowHost host, Type window, int level)
        {
            // The access level is the window's only argument; DoEvents lets the window finish
            // loading before the caller looks at it.
            Assert.True(host.Manager.ShowWindow(window, string.Empty, new object[] { level }));
            Application.DoEvents();
            return host.Current;
        }

        private static void Select(ComboBox combo, string item)
        {
            // Setting SelectedItem raises the selection change, and DoEvents lets the window's
            // handler run before the caller reads the fields it fills.
            combo.SelectedItem = item;
            Application.DoEvents();
        }

        private static string Text(object window, string control)
        {
            return Get<Control>(window, control).Text;
        }
        #endregion

        #region PIN
        [Fact]
        public void ClockDoubleClickAsksThePinAndOpensTheMenuAtItsLevel()
        {
            using (WindowHost host = new FormWindowHost())
            {
                // The clock screen takes no arguments; the maintenance PIN is asked from a double
                // click on its time label.
                host.Manager.ShowWindow(typeof(TandAMainUI), string.Empty, null);
                Raise(Get<Control>(host.Current, "lblTime"), "OnDoubleClick");
                Assert.IsType<MaintenancePinRequest>(host.Current);

                // PIN 3333 opens the menu at Installer level.
                Type(host.Current, "3333");
                Assert.IsType<MaintenanceMenuUI>(host.Current);
                Assert.Equal(AccessLevels.Installer, Get<int>(host.Current, "accessLevel"));

                // From a fresh PIN request the header's second button leads back to the clock
                // screen.
                host.Manager.ShowWindow(typeof(MaintenancePinRequest), string.Empty, new object[] { PinRequestUI.RequestType.REQUEST_PIN });
                Click(host.Current, "btnHeaderDx2");
                Assert.IsType<TandAMainUI>(host.Current);
            }
        }

        [Fact]
        public void QuickTapsOnAKeyEachTypeADigit()
        {
            using (WindowHost host = new FormWindowHost())
            {
                host.Manager.ShowWindow(typeof(MaintenancePinRequest), string.Empty, new object[] { PinRequestUI.RequestType.REQUEST_PIN });
                // Four quick taps on "1" come as click, double click, click, double click.
                Control one = host.Current.Controls.Find("key1", true).Single();
                // Each of the four events must count as a digit of its own, so a double click is
                // not taken as a single tap: four stars.
                foreach (string tap in new[] { "OnClick", "OnDoubleClick", "OnClick", "OnDoubleClick" })
                    Raise(one, tap);
                Assert.Equal("****", Text(host.Current, "lblPin"));
                // keyOK submits the PIN; 1111 opens the menu at Operator level.
                Raise(host.Current.Controls.Find("keyOK", true).Single());
                Assert.IsType<MaintenanceMenuUI>(host.Current);
                Assert.Equal(AccessLevels.Operator, Get<int>(host.Current, "accessLevel"));
            }
        }

        [Fact]
        public void WrongPinsAreRefusedAndTheMaximumLocksTheMenu()
        {
            using (WindowHost host = new FormWindowHost())
            {
                try
                {
                    host.Manager.ShowWindow(typeof(MaintenancePinRequest), string.Empty, new object[] { PinRequestUI.RequestType.REQUEST_PIN });
                    // The maximum number of attempts comes from configuration; it must exceed one
                    // so a wrong try can come before the right one.
                    int max = Configuration.GetValueAsInt(SectionDef.Maintenance, ParamDef.MainMaxAttempt);
                    Assert.True(max > 1);
                    // max - 1 wrong PINs each show the wrong PIN message, and the right PIN after
                    // them still opens the menu.
                    for (int i = 0; i < max - 1; i++)
                        Assert.Equal(new[] { "Wrong PIN inserted !" }, Answering(() => Type(host.Current, "9999")));
                    Type(host.Current, "1111");
                    Assert.IsType<MaintenanceMenuUI>(host.Current);
                    Assert.Equal(AccessLevels.Operator, Get<int>(host.Current, "accessLevel"));

                    // A new request then takes max wrong PINs, after which even the Installer PIN
                    // is refused with the too-many message and the PIN window stays.
                    host.Manager.ShowWindow(typeof(MaintenancePinRequest), string.Empty, new object[] { PinRequestUI.RequestType.REQUEST_PIN });
                    for (int i = 0; i < max; i++)
                        Answering(() => Type(host.Current, "9999"));
                    Assert.Equal(new[] { "Too many PIN Entry attempts" }, Answering(() => Type(host.Current, "3333")));
                    Assert.IsType<MaintenancePinRequest>(host.Current);
                }
                finally
                {
                    // pinRetries and pinExpired are static and outlive the window; resetting them
                    // keeps the lock from reaching later tests.
                    typeof(MaintenancePinRequest).GetField("pinRetries", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, 0);
                    typeof(MaintenancePinRequest).GetField("pinExpired", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
                }
            }
        }

        [Fact]
        public void ChangePinSavesForTheOldPinsLevelAndRefusesAPinInUse()
        {
            using (WindowHost host = new FormWindowHost())
            {
                try
                {
                    host.Manager.ShowWindow(typeof(MaintenancePinRequest), string.Empty, new object[] { PinRequestUI.RequestType.REQUEST_PIN });
                    // The header's first button opens the change-PIN window, which takes the old
                    // PIN, the new PIN and its repeat in turn.
                    Click(host.Current, "btnHeaderDx1");
                    ZTBaseWindow change = host.Current;
                    Type(change, "1111");
                    Type(change, "3333");
                    // 3333 is already the Installer PIN, so the repeat is refused and the change
                    // window stays open.
                    Assert.Equal(new[] { "New PIN is already used" }, Answering(() => Type(change, "3333")));
                    Assert.Same(change, host.Current);

                    // A new round: old PIN 1111, then 4242 twice saves 4242 for the level of 1111
                    // and opens the menu at Operator level.
                    Type(change, "1111");
                    Type(change, "4242");
                    Type(change, "4242");
                    Assert.IsType<MaintenanceMenuUI>(host.Current);
                    Assert.Equal(AccessLevels.Operator, Get<int>(host.Current, "accessLevel"));
                    int level;
                    Assert.True(MaintenanceUsers.GetLevelByPassword("4242", out level));
                    Assert.Equal(AccessLevels.Operator, level);
                    // The old PIN 1111 no longer maps to any level.
                    Assert.False(MaintenanceUsers.GetLevelByPassword("1111", out level));
                }
                finally
                {
                    // Restores 1111 as the Operator PIN, which other tests type.
                    MaintenanceUsers.Update(AccessLevels.Operator, "1111");
                }
            }
        }
        #endregion

        #region Menu
        private static List<string> MenuEntries(ZTBaseWindow menu)
        {
            // Names each menu button by the window type it opens, or by the method of its click
            // action when it opens none.
            return Get<List<MaintenanceMenuButton>>(menu, "buttonList").Select(b => b.Window != null ? b.Window.Name : b.ClickAction.Method.Name).ToList();
        }

        [Fact]
        public void MenuOffersTheEntriesOfTheLevelAndFormFactorAndOpensThemWithTheLevel()
        {
            using (WindowHost host = new FormWindowHost())
            {
                // Installer sees fourteen entries in this order; btn_OpenFirmwareKeys is the one
                // with no window.
                List<string> installer = MenuEntries(Open(host, typeof(MaintenanceMenuUI), AccessLevels.Installer));
                Assert.Equal(new[] { "WizardUI", "SystemMaintenanceUI", "LicensesUI", "btn_OpenFirmwareKeys", "ConfigurationUI", "ReadersTestUI", "TableInspectorUI",
                    "TableMaintenaceUI", "ScheduledEventsUI", "RemoteReadersUI", "PrintersTestUI", "ExportTransactionsUI", "ExportParametersUI", "ExportDatabaseUI" }, installer);

                // Operator sees five of them.
                Assert.Equal(new[] { "SystemMaintenanceUI", "LicensesUI", "btn_OpenFirmwareKeys", "ReadersTestUI", "PrintersTestUI" },
                    MenuEntries(Open(host, typeof(MaintenanceMenuUI), AccessLevels.Operator)));

                // The form factor lives in a static nullable field; it is set to FX for one menu
                // and restored in finally, so later menus and tests see the real value.
                FieldInfo formFactor = typeof(BspFormFactor).GetField("_formFactor", BindingFlags.Static | BindingFlags.NonPublic);
                object was = formFactor.GetValue(null);
                formFactor.SetValue(null, (FormFactors?)FormFactors.FX);
                try
                {
                    // On FX the operator menu also drops firmware keys and the printers test.
                    Assert.Equal(new[] { "SystemMaintenanceUI", "LicensesUI", "ReadersTestUI" }, MenuEntries(Open(host, typeof(MaintenanceMenuUI), AccessLevels.Operator)));
                }
                finally
                {
                    formFactor.SetValue(null, was);
                }

                ZTBaseWindow menu = Open(host, typeof(MaintenanceMenuUI), AccessLevels.Operator);
                ZTScrollableList list = Get<ZTScrollableList>(menu, "buttonsScrollableList");
                // Rows sit one level below the list's own child controls; the row is picked by the
                // window its button opens.
                Control row = list.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<ZTScrollableListItem>()
                    .First(r => ((MaintenanceMenuButton)r.DataObject).Window == typeof(LicensesUI));
                Raise(row);
                Assert.IsType<LicensesUI>(host.Current);
                // The opened window receives the menu's level.
                Assert.Equal(AccessLevels.Operator, Get<int>(host.Current, "accessLevel"));

                // Firmware keys: no such program on this device, the menu stays.
                menu = Open(host, typeof(MaintenanceMenuUI), AccessLevels.Operator);
                // The row whose button has no window is firmware keys.
                row = Get<ZTScrollableList>(menu, "buttonsScrollableList").Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<ZTScrollableListItem>()
                    .First(r => ((MaintenanceMenuButton)r.DataObject).Window == null);
                Raise(row);
                // The menu stays current and stays enabled after the tap.
                Assert.Same(menu, host.Current);
                Assert.True(menu.Enabled);
            }
        }
        #endregion

        #region Wizard
        [Fact]
        public void WizardPagesFollowTheFormFactorAndSaveTheirParameters()
        {
            PortalStandIn.Reset();
            using (WindowHost host = new FormWindowHost())
            {
                ZTBaseWindow wizard = Open(host, typeof(WizardUI), AccessLevels.Installer);
                Application.DoEvents();
                System.Collections.IList pages = Get<System.Collections.IList>(wizard, "wizardPanels");
                // Page names are read from each page's public Name field, in the order the wizard
                // walks them.
                Assert.Equal(new[] { "Date and Time", "Network Settings", "Proxy Settings", "System Settings", "GPRS Entry", "Z-Gate", "HRPortal" },
                    pages.Cast<object>().Select(p => (string)p.GetType().GetField("Name").GetValue(p)).ToArray());

                // Every page loads without reporting a change; the next arrow walks them.
                for (int i = 1; i < pages.Count; i++)
                {
                    // After i taps the visible index is i, counting the first page as 0.
                    Assert.Empty(Answering(DialogResult.No, () => Click(wizard, "rightArrowImage")));
                    Assert.Equal(i, Get<int>(wizard, "currentVisiblePanelIndex"));
                }
                // The HRPortal page shows the stored master URL, and its connection test makes one
                // keepalive call.
                Assert.Equal(Configuration.GetValue(SectionDef.HR_PORTAL_CONNECTION, ParamDef.HRP_MASTER_URL), Text(wizard, "txtMasterUrlHRPortal"));
                Click(wizard, "btnConnectionTestHRPortal");
                Assert.Single(PortalStandIn.Calls("ztt_keepalive"));

                // Back to the proxy page, change it and save.
                while (Get<int>(wizard, "currentVisiblePanelIndex") > 2)
                    Click(wizard, "leftArrowImage");
                // Walks back to index 2, the proxy page; ticking use proxy enables the address
                // field.
                Click(wizard, "chkUseProxy");
                Assert.True(Get<Control>(wizard, "txtProxyAddress").Enabled);
                Get<Control>(wizard, "txtProxyAddress").Text = "proxy.local";
                Get<Control>(wizard, "txtProxyPort").Text = "3128";
                // Leaving with unsaved changes asks whether to go on; No keeps the wizard on the
                // proxy page.
                Assert.Equal(new[] { "One or more parameters not saved.\nProceed with the next page?" }, Answering(DialogResult.No, () => Click(wizard, "rightArrowImage")));
                Assert.Equal(2, Get<int>(wizard, "currentVisiblePanelIndex"));
                try
                {
                    // The header's first button saves the page; the three values are then read
                    // back from configuration.
                    Assert.Equal(new[] { "Parameters successfully saved" }, Answering(() => Click(wizard, "btnHeaderDx1")));
                    Assert.True(Configuration.GetValueAsBool(SectionDef.Internet, InternetParamDef.useProxy));
                    Assert.Equal("proxy.local", Configuration.GetValue(SectionDef.Internet, InternetParamDef.proxyAddress));
                    Assert.Equal("3128", Configuration.GetValue(SectionDef.Internet, InternetParamDef.proxyPort));

                    // Exit offers the restart; no goes back to the menu.
                    Assert.Equal(new[] { "Some parameters you changed\nrequests application restart.\nDo you want to restart now?" },
                        Answering(DialogResult.No, () => Click(wizard, "btnHeaderDx2")));
                    // Exit asks about a restart, and No returns to the menu.
                    Assert.IsType<MaintenanceMenuUI>(host.Current);
                }
                finally
                {
                    // Turns the proxy off again for the other tests.
                    Configuration.SetParameterValue(SectionDef.Internet, InternetParamDef.useProxy, false, Configuration.EditSources.Application);
                }
            }
        }
        #endregion

        #region Configuration parameters
        [Fact]
        public void ConfigurationShowsOneTabPerSectionValidatesAndSaves()
        {
            using (WindowHost host = new FormWindowHost())
            {
                ZTBaseWindow window = Open(host, typeof(ConfigurationUI), AccessLevels.Installer);
                Application.DoEvents();
                TabControl tabs = Get<TabControl>(window, "tabApplication");
                // One tab per section, named by it, in the order sections first appear in
                // Configuration.ParametersList.
                Assert.Equal(Configuration.ParametersList.Select(p => p.Section.ToString()).Distinct().ToArray(), tabs.TabPages.Cast<TabPage>().Select(t => t.Name).ToArray());

                // Each parameter row holds its Parameter in the private field par and its input
                // control in createdControl.
                Control volume = tabs.TabPages["TERMINAL"].Controls.Cast<Control>().First(c => Get<Parameter>(c, "par").Key.Equals(ParametersName.TERM_VOLUME_LEVEL));
                Assert.True(volume.Enabled);
                Control box = Get<Control>(volume, "createdControl");
                // The stored volume is 50 at the start.
                Assert.Equal("50", box.Text);

                box.Text = "150";
                // 150 is refused: one message ending with section and key, the row turns red and
                // the stored value stays 50.
                List<string> texts = Answering(() => Click(window, "btnHeaderDx1"));
                Assert.Single(texts);
                Assert.EndsWith("TERMINAL.TERM_VOLUME_LEVEL", texts[0]);
                Assert.Equal(System.Drawing.Color.Red, volume.BackColor);
                Assert.Equal(50, Configuration.GetValueAsInt(ParametersSectionsName.TERMINAL, ParametersName.TERM_VOLUME_LEVEL));

                box.Text = "70";
                try
                {
                    // 70 passes and is saved; finally puts 50 back.
                    Assert.Equal(new[] { "Parameters successfully saved" }, Answering(() => Click(window, "btnHeaderDx1")));
                    Assert.Equal(70, Configuration.GetValueAsInt(ParametersSectionsName.TERMINAL, ParametersName.TERM_VOLUME_LEVEL));
                }
                finally
                {
                    Configuration.SetParameterValue(ParametersSectionsName.TERMINAL, ParametersName.TERM_VOLUME_LEVEL, 50, Configuration.EditSources.Application);
                }

                // An operator reads the parameters but cannot change them.
                window = Open(host, typeof(ConfigurationUI), AccessLevels.Operator);
                Application.DoEvents();
                tabs = Get<TabControl>(window, "tabApplication");
                // At Operator level every parameter row is shown but disabled.
                Assert.All(tabs.TabPages.Cast<TabPage>().SelectMany(t => t.Controls.Cast<Control>()), c => Assert.False(c.Enabled));
            }
        }
        #endregion

        #region Licences
        [Fact]
        public void LicencesShowTheUidAndRefuseAWrongKey()
        {
            using (WindowHost host = new FormWindowHost())
            {
                ZTBaseWindow window = Open(host, typeof(LicensesUI), AccessLevels.Operator);
                Application.DoEvents();
                // The title shows the device UID from BspId; no licensed module is listed before
                // or after a key that does not validate.
                Assert.Equal("UID = " + BspId.GetUniqueId(), Text(window, "lblWindowTitle"));
                Assert.Equal(string.Empty, Text(window, "lblModules"));

                Get<Control>(window, "txtKey").Text = "0123456789ABCDEF";
                Assert.Equal(new[] { "License key is not valid." }, Answering(() => Click(window, "btnHeaderDx1")));
                Assert.Equal(string.Empty, Text(window, "lblModules"));
            }
        }
        #endregion

        #region Readers and printers
        [Fact]
        public void ReadersTestShowsTheFieldsOfATypedBadge()
        {
            using (WindowHost host = new FormWindowHost())
            {
                ZTBaseWindow window = Open(host, typeof(ReadersTestUI), AccessLevels.Operator);
                // The Ctrl+Shift+B chord comes first, then the badge characters and Enter; the
                // window shows them as the ticket id, names the reader and asks for another badge.
                window.HandleKeyDown(new KeyEventArgs(Keys.B | Keys.Control | Keys.Shift));
                foreach (Keys k in new[] { Keys.D0, Keys.D0, Keys.A, Keys.D1, Keys.B, Keys.D2 })
                    window.HandleKeyDown(new KeyEventArgs(k));
                window.HandleKeyDown(new KeyEventArgs(Keys.Enter));
                Application.DoEvents();
                Assert.Equal("00A1B2", Text(window, "valueIdTicket"));
                Assert.NotEqual(string.Empty, Text(window, "valueReader"));
                Assert.Equal("Read another badge", Text(window, "lblWindowTitle"));

                // A reader error that carries its record shows both.
                typeof(ReadersTestUI).GetMethod("BadgeReaders_ErrorReceived", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(window, new object[] { new BadgeErrorEventArgs("Badge refused", new BadgeRecord("00C3", Direction.In)) });
                // BadgeReaders_ErrorReceived, invoked with an error that carries a record, shows
                // that record's id and the error text in the bottom message.
                Assert.Equal("00C3", Text(window, "valueIdTicket"));
                Assert.Equal("Badge refused", Text(window, "bottomMessage"));
                // Back returns to the menu.
                Click(window, "btnHeaderDx2");
                Assert.IsType<MaintenanceMenuUI>(host.Current);
            }
        }

        [Fact]
        public void PrintersTestPrintsOnTheSerialPrinterAndNamesTheMissingPdfProgram()
        {
            using (WindowHost host = new FormWindowHost())
            {
                ZTBaseWindow window = Open(host, typeof(PrintersTestUI), AccessLevels.Operator);
                Click(window, "btnSerialPrinter");
                // With no serial printer configured, the message names the parameter to set.
                Assert.Equal("Serial printer not configured. See Core.SerialPrinter parameter", Text(window, "lblMessages"));

                // The COM2 print is read back from this file; deleting it first means the content
                // check sees only this print.
                string ticket = "/Flash Disk/Printer/COM2.txt";
                if (File.Exists(ticket))
                    File.Delete(ticket);
                // COM2 is set only for this print and put back to None in finally.
                Configuration.SetParameterValue(SectionDef.Core, ParamDef.SerialPrinter, Port.COM2, Configuration.EditSources.Application);
                try
                {
                    Click(window, "btnSerialPrinter");
                    Assert.Equal("Serial printer successfully tested!", Text(window, "lblMessages"));
                    // The printed ticket contains the device UID.
                    Assert.Contains(BspId.GetUniqueId(), File.ReadAllText(ticket));
                }
                finally
                {
                    Configuration.SetParameterValue(SectionDef.Core, ParamDef.SerialPrinter, Port.None, Configuration.EditSources.Application);
                }

                Click(window, "btnPDFPrinter");
                // The PDF test names the missing program and the package to install.
                Assert.Equal("pdfprint.exe file is missing! Install PdfPrint-01.00.00.zip", Text(window, "lblMessages"));
            }
        }

        [Fact]
        public void RemoteReadersSavesTheChosenReadersSettings()
        {
            using (WindowHost host = new FormWindowHost())
            {
                // A disabled asynchronous reader with a fixed MAC is added for the test and
                // deleted in finally.
                RemoteReadersDBWrapper.Insert(new RemoteReader("AABBCC001122") { Enabled = false, Mode = RemoteReaderMode.Asynchronous });
                try
                {
                    ZTBaseWindow window = Open(host, typeof(RemoteReadersUI), AccessLevels.Installer);
                    Select(Get<ComboBox>(window, "cmbRemoteReaders"), "AABBCC001122");
                    Click(window, "chkEnabled");
                    Select(Get<ComboBox>(window, "cmbMode"), RemoteReaderMode.Batch.ToString());
                    // Ticking enabled and choosing Batch, then saving, writes both to the reader's
                    // row.
                    Assert.Equal(new[] { "Remote reader data successfully saved !" }, Answering(() => Click(window, "btnHeaderDx1")));
                    RemoteReader saved = RemoteReadersDBWrapper.GetOneRemoteReader("MAC_ADDRESS='AABBCC001122'");
                    Assert.True(saved.Enabled);
                    Assert.Equal(RemoteReaderMode.Batch, saved.Mode);
                    // Saving again with nothing changed reports Nothing to save.
                    Assert.Equal(new[] { "Nothing to save" }, Answering(() => Click(window, "btnHeaderDx1")));
                }
                finally
                {
                    SQLiteDatabase.ExecuteNonQuery("DELETE FROM REMOTE_READERS WHERE MAC_ADDRESS='AABBCC001122'");
                }
            }
        }
        #endregion

        #region Exports
        [Fact]
        public void ExportStampsWritesTheStampsOfThePeriod()
        {
            using (WindowHost host = new FormWindowHost())
            {
                // Stamps the day before, at 08:30 on the day, at 23:59:59 and at midnight of the
                // next day test both ends of a one-day export.
                DateTime day = new DateTime(2020, 3, 10, 8, 30, 0);
                long[] ids =
                {
                    TransactionDbWrapper.Insert(new Transaction { IdTicket = "E0001", TimeStamp = day.AddDays(-1), Direction = Direction.In }),
                    TransactionDbWrapper.Insert(new Transaction { IdTicket = "E0002", TimeStamp = day, Direction = Direction.In }),
                    TransactionDbWrapper.Insert(new Transaction { IdTicket = "E0003", TimeStamp = day.Date.AddDays(1).AddSeconds(-1), Direction = Direction.Out }),
                    TransactionDbWrapper.Insert(new Transaction { IdTicket = "E0004", TimeStamp = day.Date.AddDays(1), Direction = Direction.In }),
                };
                try
                {
                    ZTBaseWindow window = Open(host, typeof(ExportTransactionsUI), AccessLevels.Installer);
                    Assert.Equal(Cvd.TRANSACTIONS_EXPORT_FILE, Text(window, "exportFileName"));
                    ZTDateMaskedTextBox start = Get<ZTDateMaskedTextBox>(window, "dtpDateStart");
                    ZTDateMaskedTextBox end = Get<ZTDateMaskedTextBox>(window, "dtpDateEnd");

                    // The end cannot go before the start; a start after the end moves the end.
                    DateValueChangedEventArgs before = new DateValueChangedEventArgs(end.Day, start.Day.AddDays(-1));
                    // OnValueChanged is protected; moving the end one day before the start is
                    // cancelled.
                    typeof(ZTDateMaskedTextBox).GetMethod("OnValueChanged", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(end, new object[] { before });
                    Assert.True(before.Cancel);
                    start.Day = day.Date.AddDays(-5);
                    // After the start is moved, the end is expected to read today's date.
                    typeof(ZTDateMaskedTextBox).GetMethod("OnValueChanged", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(start, new object[] { new DateValueChangedEventArgs(start.Day, day.Date) });
                    Assert.Equal(DateTime.Today, end.Day);

                    // Start and end both on the day: E0002 (08:30) and E0003 (23:59:59) are
                    // written, the day before and the next midnight are not, so the end day counts
                    // up to its last second.
                    start.Day = day.Date;
                    end.Day = day.Date;
                    Assert.Equal(new[] { "File saved !" }, Answering(() => Click(window, "btnExportStamps")));
                    string text = File.ReadAllText(SQLiteDatabasePaths.ToLocalPath(Cvd.TRANSACTIONS_EXPORT_FILE));
                    Assert.DoesNotContain("E0001", text);
                    Assert.Contains("E0002", text);
                    Assert.Contains("E0003", text);
                    Assert.DoesNotContain("E0004", text);
                }
                finally
                {
                    // LIKE 'E000_' matches one character after E000, that is the four tickets
                    // E0001 to E0004.
                    SQLiteDatabase.ExecuteNonQuery("DELETE FROM TRANSACTIONS WHERE IDTICKET LIKE 'E000_'");
                }
            }
        }

        [Fact]
        public void ExportParametersWritesTheChangedParameters()
        {
            using (WindowHost host = new FormWindowHost())
            {
                // The brightness is changed to 35 so the export has it under [TERMINAL]; finally
                // sets it to 20.
                Configuration.SetParameterValue(ParametersSectionsName.TERMINAL, ParametersName.TERM_BRIGHTNESS_POWER_OFF, 35, Configuration.EditSources.Application);
                try
                {
                    ZTBaseWindow window = Open(host, typeof(ExportParametersUI), AccessLevels.Installer);
                    Assert.Equal(new[] { "File saved !" }, Answering(() => Click(window, "btnExportParameters")));
                    string text = File.ReadAllText(SQLiteDatabasePaths.ToLocalPath(Cvd.PARAMS_DELTA_EXPORT_FILE));
                    Assert.Contains("[TERMINAL]", text);
                    Assert.Contains("TERM_BRIGHTNESS_POWER_OFF=35", text);
                }
                finally
                {
                    Configuration.SetParameterValue(ParametersSectionsName.TERMINAL, ParametersName.TERM_BRIGHTNESS_POWER_OFF, 20, Configuration.EditSources.Application);
                }
            }
        }

        [Fact]
        public void DatabaseSnapshotWritesTheVersionAndRestartsTheTerminal()
        {
            using (WindowHost host = new FormWindowHost())
            {
                // The info file is removed first, so whether it exists shows whether the export
                // ran.
                string info = SQLiteDatabasePaths.ToLocalPath(Cvd.DATABASE_BACKUP_INFO_FILE_NAME);
                if (File.Exists(info))
                    File.Delete(info);
                ZTBaseWindow window = Open(host, typeof(ExportDatabaseUI), AccessLevels.Installer);
                // Answering No exports nothing.
                Answering(DialogResult.No, () => Click(window, "btnExportDB"));
                Assert.False(File.Exists(info));

                // Yes writes the application version to the info file and asks the launcher for a
                // terminal restart, kept in WinCE.LastLauncherInvocation.
                Answering(DialogResult.Yes, () => Click(window, "btnExportDB"));
                Assert.Equal(ZTUtilities.VersioningControl.AssemblyInformation.MainApplicationVersion, File.ReadAllText(info).Trim());
                Assert.Equal(LauncherInvokeType.TerminalRestart, WinCE.LastLauncherInvocation);
            }
        }
        #endregion

        #region Scheduled events
        [Fact]
        public void ScheduledEventIsEditedIntoTheCrontabAndPosted()
        {
            using (WindowHost host = new FormWindowHost())
            {
                // The event is read before editing and written back in finally, after which the
                // crontab is reloaded from the events.
                ScheduledEvent before = ScheduledEvent.GetOneEvent("EVENT='notifychanged'");
                try
                {
                    ZTBaseWindow window = Open(host, typeof(ScheduledEventsUI), AccessLevels.Installer);
                    Select(Get<ComboBox>(window, "cmbEvents"), "notifychanged");
                    // notifychanged runs at minutes 15,45 before the edit.
                    Assert.Equal("15,45", Text(window, "txtMinute"));
                    Get<Control>(window, "txtMinute").Text = "5,35";
                    Assert.Equal(new[] { "Event successfully saved !" }, Answering(() => Click(window, "btnHeaderDx1")));
                    Assert.Equal("5,35", ScheduledEvent.GetOneEvent("EVENT='notifychanged'").Minute);
                    Get<Control>(window, "txtMinute").Text = "7";
                    Get<Control>(window, "txtOnStartupOrder").Text = "";
                    // An empty startup order is refused, and the minute typed with it, 7, is not
                    // saved.
                    Assert.Equal(new[] { "On startup order must be a whole number" }, Answering(() => Click(window, "btnHeaderDx1")));
                    Assert.Equal("5,35", ScheduledEvent.GetOneEvent("EVENT='notifychanged'").Minute);
                    // The crontab's static job list is locked while it is searched; the job for
                    // the saved event must match 10:35, minute 35 of the new setting.
                    var jobs = Get<List<ZTUtilities.Crontab.Cronjob>>(typeof(ZTUtilities.Crontab.Crontab), "jobs");
                    lock (jobs)
                        Assert.Contains(jobs, j => j.Name == "Autopost notifychanged" && j.Matches(new DateTime(2020, 1, 1, 10, 35, 0)));

                    Select(Get<ComboBox>(window, "cmbEvents"), "cleantemp");
                    // Posting cleantemp queues a message; the loop waits up to 50 times 100 ms,
                    // five seconds, for the message table to empty.
                    Assert.Equal(new[] { "Event successfully posted !" }, Answering(() => Click(window, "btnPostEvent")));
                    for (int i = 0; i < 50 && MessagesTable.Count > 0; i++)
                        Thread.Sleep(100);
                    Assert.Equal(0, MessagesTable.Count);
                }
                finally
                {
                    before.UpdateEvent();
                    Scheduler.LoadEventsInCrontab();
                }
            }
        }
        #endregion

        #region Tables and system
        [Fact]
        public void TableInspectorListsTheTablesAndShowsTheRowsOfOne()
        {
            using (WindowHost host = new FormWindowHost())
            {
                ZTBaseWindow window = Open(host, typeof(TableInspectorUI), AccessLevels.Installer);
                ComboBox tables = Get<ComboBox>(window, "cmbTables");
                Assert.Contains("SCHEDULED_EVENTS", tables.Items.Cast<string>());
                // MAINTENANCE_USERS is not among the tables offered.
                Assert.DoesNotContain("MAINTENANCE_USERS", tables.Items.Cast<string>());
                Select(tables, "SCHEDULED_EVENTS");
                // The grid shows every row of the chosen table, as many as there are scheduled
                // events.
                DataTable rows = (DataTable)Get<DataGrid>(window, "dgTable").DataSource;
                Assert.Equal(ScheduledEvent.GetAllEvents().Count, rows.Rows.Count);
            }
        }

        [Fact]
        public void TablesMaintenanceEmptiesTheChosenGroupOfTables()
        {
            using (WindowHost host = new FormWindowHost())
            {
                // One transaction makes sure the table is not empty; No keeps it and Yes empties
                // it.
                TransactionDbWrapper.Insert(new Transaction { IdTicket = "D0001", TimeStamp = DateTime.Now, Direction = Direction.In });
                ZTBaseWindow window = Open(host, typeof(TableMaintenaceUI), AccessLevels.Installer);
                Answering(DialogResult.No, () => Click(window, "delTransactions"));
                // COUNT(*) comes back as a long, hence 0L in the comparisons.
                Assert.NotEqual(0L, SQLiteDatabase.ExecuteScalar("SELECT COUNT(*) FROM TRANSACTIONS"));

                Assert.Single(Answering(DialogResult.Yes, () => Click(window, "delTransactions")));
                Assert.Equal(0L, SQLiteDatabase.ExecuteScalar("SELECT COUNT(*) FROM TRANSACTIONS"));

                Assert.Single(Answering(DialogResult.Yes, () => Click(window, "delMasterData")));
            }
        }

        [Fact]
        public void SystemMaintenanceShowsTheDeviceAndRequestsPowerOff()
        {
            using (WindowHost host = new FormWindowHost())
            {
                ZTBaseWindow window = Open(host, typeof(SystemMaintenanceUI), AccessLevels.Operator);
                Application.DoEvents();
                // The description lists the UID, the MAC address and the application version.
                string values = Text(window, "descriptionInfo");
                Assert.Contains(BspId.GetUniqueId(), values);
                Assert.Contains(BspId.GetMacAddress(), values);
                Assert.Contains(ZTUtilities.VersioningControl.AssemblyInformation.MainApplicationVersion, values);
                foreach (Control button in Enumerable.Range(1, 4).Select(i => Get<Control>(window, "btnSystemMaintenance" + i)))
                {
                    // Each button must be the child found at a point inside its top-left corner,
                    // so nothing covers it, and must end within the window's height.
                    Assert.Same(button, window.GetChildAtPoint(new System.Drawing.Point(button.Left + 10, button.Top + 5)));
                    Assert.True(button.Bottom <= window.Height);
                }

                // Button 4 with Yes asks for a power off and button 2 for an application restart;
                // WinCE keeps the last launcher request.
                Answering(DialogResult.Yes, () => Click(window, "btnSystemMaintenance4"));
                Assert.Equal(LauncherInvokeType.TerminalPowerOff, WinCE.LastLauncherInvocation);
                Answering(DialogResult.Yes, () => Click(window, "btnSystemMaintenance2"));
                Assert.Equal(LauncherInvokeType.ApplicationRestart, WinCE.LastLauncherInvocation);
            }
        }
        #endregion
    }
}
