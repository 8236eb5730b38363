/*
 * Tests that drive the canteen (HM3) screens and transactions end to end against canned portal
 * replies. Data reaches the terminal through messages: Post enqueues one and blocks until the
 * matching table-download notification arrives, so configuration and delivery data are stored
 * before a test goes on. Screens run inside a WindowHost and are driven by reflected taps, key
 * events and private members read through Terminal.Private. Each test then checks the portal calls
 * recorded per service, database rows, configuration values or the ticket file written for a
 * serial port. Configuration parameters and HM3_DELIV rows written by a test are reset in its
 * finally block, because later tests share them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CommonUtilities;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IxmeTia.Applications.HM3;
using IxmeTia.BadgeReader;
using IxmeTia.HostApplication;
using IxmeTia.Interfaces.HM3.ClassDBWrappers;
using IxmeTia.Interfaces.HM3.Classes;
using ZTConfiguration;
using ZTGraphicLib.Controls;
using ZTTransactions.Classes;
using ZTTransactions.Messages;
using ZTUtilities.WebServiceHandling;
using Xunit;

namespace IxmeTia.Tests
{
    /// <summary>Canteen helpers: portal replies for the canteen services and messages run to their end.</summary>
    public static class Canteen
    {
        /// <summary>
        /// Service namespace passed with every canned portal reply in these tests.
        /// </summary>
        public const string Ns = "HM3Totem";

        /// <summary>
        /// The default user for the reservation screens: the badge and subject of subject 77 from
        /// StorePeople, with no Employee; the quick-reservation test builds its own user with an
        /// Employee instead.
        /// </summary>
        public static readonly HRUser User = new HRUser(new Badge { IdTicket = "00C0FFEE", IdSubcomp = "1", IdSubject = "77" },
            new Subject { IdSubcomp = "1", IdSubject = "77", Surname = "Bianchi", Name = "Luca" }, null);


        /// <summary>
        /// Static, so StorePeople inserts its rows at most once per test process; later calls
        /// assume the rows are still in the database.
        /// </summary>
        private static bool peopleStored;

        /// <summary>Luca (badge 00C0FFEE, canteen enabled), Marta (00BEEF, not enabled for the canteen), Piero (00FACE, no reservation).</summary>
        public static void StorePeople()
        {
            if (peopleStored)
                return;
            peopleStored = true;
            IxmeTia.Interfaces.TandA.ClassDBWrappers.SubjectDbWrapper.Insert(new[]
            {
                new Subject { IdSubcomp = "1", IdSubject = "77", Surname = "Bianchi", Name = "Luca" },
                new Subject { IdSubcomp = "1", IdSubject = "78", Surname = "Neri", Name = "Marta" },
                new Subject { IdSubcomp = "1", IdSubject = "79", Surname = "Verdi", Name = "Piero" },
            }, false);
            // The three badges give the delivery rule cases: 00C0FFEE is enabled and has a
            // reservation, 00BEEF has OkMens false and is refused as not allowed, and 00FACE is
            // enabled but has no reservation in DownloadDeliveryData.
            IxmeTia.Interfaces.TandA.ClassDBWrappers.BadgeDbWrapper.Insert(new[]
            {
                new Badge { IdTicket = "00C0FFEE", IdSubcomp = "1", IdSubject = "77", Ok = true, OkMens = true },
                new Badge { IdTicket = "00BEEF", IdSubcomp = "1", IdSubject = "78", Ok = true, OkMens = false },
                new Badge { IdTicket = "00FACE", IdSubcomp = "1", IdSubject = "79", Ok = true, OkMens = true },
            }, false);
        }

        /// <summary>Today's delivery data (Luca booked menu M1 at 12:30: 2 Pasta, 1 Steak) downloaded through the message.</summary>
        public static void DownloadDeliveryData()
        {
            // The downloaded reservation header refers to subject 77, so that subject and its
            // badge must already be stored when badges are matched to reservations.
            StorePeople();
            // The delivery window's status refresh every second (default 10), so its prompt shows at once.
            Configuration.SetParameterValue(SectionDef.HM3, ParamDef.HM3_Rate, 1, Configuration.EditSources.Application);
            // Detail rows for transaction TR1: D1 with quantity 2 and D3 with quantity 1, which
            // become the two HM3_RESERV_D rows and the ticket lines "2 x Pasta" and "Steak"
            // checked in the delivery test.
            PortalStandIn.Reply(Ns, "hptm_fwsgetreserve_d", new { transactionsList = new[] { new { transactionCode = "TR1", dishList = new[] { new { dishCode = "D1", dishQty = 2 }, new { dishCode = "D3", dishQty = 1 } } } } });
            // The header ties TR1 to subject 77, menu M1 and the 12:30 slot; the menu and dish
            // lists below only supply the descriptions printed on the ticket.
            PortalStandIn.Reply(Ns, "hptm_fwsgetreserve_m", new { transactionsList = new[] { new { transactionCode = "TR1", IDSUBCOMP = "1", IDSUBJECT = "77", mnuCode = "M1", mnuHour = "12:30" } } });
            PortalStandIn.Reply(Ns, "hptm_fwsgmnmenulist", new { mnuList = new[] { new { mnuCode = "M1", mnuDesc = "Lunch menu" } } });
            PortalStandIn.Reply(Ns, "hptm_fwsgmndishlist", new { dishList = new[] { new { mnuCode = "M1", dishCode = "D1", dishDesc = "Pasta" }, new { mnuCode = "M1", dishCode = "D3", dishDesc = "Steak" } } });
            Assert.Equal(StatusValues.OK, Post("HM3deliverydownload", "run HM3 delivery data download"));
        }

        /// <summary>Lets the window's timers run until the condition holds.</summary>
        public static void Until(Func<bool> condition)
        {
            // Ten-second deadline; the loop pumps the Windows message queue so the window's timers
            // can fire on this thread while it waits.
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Checks the condition once more, so a timeout fails the test instead of returning
            // quietly.
            Assert.True(condition());
        }

        /// <summary>A badge typed on the window's own keyboard entry: Ctrl+Shift+B, hex digits, Enter.</summary>
        public static void TypeBadge(WindowHost host, string badge)
        {
            // Ctrl+Shift+B comes first, then one key per character, then Enter to end the entry.
            host.Manager.SendKeyDownToWindow(new KeyEventArgs(Keys.B | Keys.Control | Keys.Shift));
            foreach (char c in badge)
                host.Manager.SendKeyDownToWindow(new KeyEventArgs(char.IsDigit(c) ? Keys.D0 + (c - '0') : Keys.A + (c - 'A')));
            host.Manager.SendKeyDownToWindow(new KeyEventArgs(Keys.Enter));
        }

        /// <summary>Starts the reservation as the module registry does: from the window on screen, with the user and app data.</summary>
        public static HM3Transaction StartReservation(WindowHost host)
        {
            // Module MiniCanteenNTD1 with HRAppData(true) and no variant opens the normal
            // reservation flow at the menu list; the quick test passes Variant 1 and an Employee
            // instead.
            OpenModule(host, GenericModuleID.MiniCanteenNTD1, User, new HRAppData(true) { ApplicationName = "HM3" });
            // The transaction is read from the window now current, so this must run after the
            // module has opened its first screen.
            return Terminal.Private<HM3Transaction>(host.Current, "_transaction");
        }

        /// <summary>Opens a module from the idle screen through the module registry, as its menu does.</summary>
        public static void OpenModule(WindowHost host, GenericModuleID module, HRUser user, HRAppData appData)
        {
            // GetModule is called on host.Current, so the idle screen must be shown first; the
            // assert fails at once if it cannot be shown.
            Assert.True(host.Manager.ShowWindow(typeof(IxmeTia.Applications.TandA.TandAMainUI), string.Empty, new object[0]));
            string message = string.Empty;
            host.Current.GetModule(module).OpenModuleAction(user, string.Empty, appData, null, ref message);
        }

        /// <summary>A tap on a control of the current window (a button, or a row found by its data).</summary>
        public static void Tap(Control control)
        {
            // Control.OnClick is protected, so it is reached through reflection; this raises the
            // Click handlers of any control, labels and grids included, without a real mouse
            // event.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        public static void Tap(WindowHost host, string control)
        {
            Tap(Terminal.Private<Control>(host.Current, control));
        }

        public static void TapRow(WindowHost host, string list, Func<object, bool> row)
        {
            // Rows are matched on the data object they display; First throws
            // InvalidOperationException when no row matches, which fails the test.
            Tap(Rows(host, list).First(r => row(r.DataObject)));
        }

        public static List<ZTScrollableListItem> Rows(WindowHost host, string list)
        {
            // Searches every nested control of the named list, since the row items need not be its
            // direct children.
            return All(Terminal.Private<Control>(host.Current, list)).OfType<ZTScrollableListItem>().ToList();
        }

        private static IEnumerable<Control> All(Control parent)
        {
            // Pre-order walk: each control is yielded before its own children.
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c))
                    yield return d;
            }
        }

        public static object Menu(string code, string time, string reservation)
        {
            // An empty reservation code gives a free menu with an empty ruleCode; a code such as
            // "T9" fills transactionCode and ruleCode R1, and the delete test expects that code to
            // be sent to hptm_fwsdelreserve.
            return new { mnuCode = code, mnuDesc = "Menu " + code, reservationDate = DateTime.Today.ToString("yyyy-MM-dd"), reservationTime = time, hasRule = "S", transactionCode = reservation, ruleCode = reservation == "" ? "" : "R1" };
        }

        public static object Dish(string type, string code, string desc, decimal price)
        {
            // Every dish starts with quantity 0, so no dish comes preselected.
            return new { typeCode = type, typeDesc = "Type " + type, dishCode = code, dishDesc = desc, dishPrice = price, dishQty = 0 };
        }

        /// <summary>Posts a message to the terminal's queue and waits until its table download ends.</summary>
        public static StatusValues Post(string message, string table)
        {
            // Stays UnexpectedException unless a notification for this table arrives.
            StatusValues result = StatusValues.UnexpectedException;
            ManualResetEvent done = new ManualResetEvent(false);
            // Notifications for other tables are ignored; the event signals the waiting thread
            // once the named table reports its status.
            MessagesEventNotifiers.TableDownloadedNotifyResponse handler = (status, name) =>
            {
                if (name == table)
                {
                    result = status;
                    done.Set();
                }
            };
            // Subscribed before the message is queued, so a notification raised quickly cannot be
            // missed.
            MessagesEventNotifiers.OnTableDownloadedNotifyResponse += handler;
            try
            {
                MessagesTable.EnqueueMessage(ZTTransactions.Messages.Message.AutoPosted(message));
                // Waits up to 30 seconds, and the assert names the message when no notification
                // came.
                Assert.True(done.WaitOne(30000), message + " not handled");
                return result;
            }
            finally
            {
                // Unsubscribed even when the wait fails, so later posts do not set this call's
                // closure.
                MessagesEventNotifiers.OnTableDownloadedNotifyResponse -= handler;
            }
        }

        /// <summary>The portal's configuration reply (service code, default canteen A1 and one more, time table) downloaded.</summary>
        public static void DownloadConfiguration(string serviceCode, params object[] timetables)
        {
            // With no timetables the overload sends one interval from 00:00:00 to 23:59:59 with
            // function "0", which the tests read back as open.
            DownloadConfiguration(serviceCode, false, timetables);
        }

        public static void DownloadConfiguration(string serviceCode, bool checkConsume, params object[] timetables)
        {
            // Reset comes before every reply here, so a test's later Reply calls must follow this
            // method.
            PortalStandIn.Reset();
            // FLCHECKCONS and FLVISTOTMEN both follow checkConsume, and gmnCode A1 becomes the
            // default canteen, with B2 as a second one from gmnList.
            PortalStandIn.Reply(Ns, "hptm_fwsgetconfiguration", new
            {
                status = "OK",
                serviceType = serviceCode,
                gmnCode = "A1",
                gmnDesc = "Main canteen",
                gmnList = new[] { new { code = "B2", desc = "Second canteen" } },
                timetables = timetables.Length > 0 ? timetables : new object[] { new { timeStart = "00:00:00", timeEnd = "23:59:59", function = "0" } },
                FLEDITLIST = true,
                FLREPRNRIT = false,
                FLOPENCANT = "G",
                FLDELRESERV = true,
                FLMULTIQTY = false,
                FLSHOWPRICE = true,
                IDFAKEDISH = "X",
                FLCHECKCONS = checkConsume,
                FLACCUMULO = false,
                FLVISCOMPR = false,
                FLVISTOTMEN = checkConsume,
            });
            // Posted last, so the configuration is stored locally by the time this method returns.
            Assert.Equal(StatusValues.OK, Post("HM3configurationchanged", "run HM3 configuration download"));
        }
    }

    /// <summary>
    /// Every test begins with DownloadConfiguration, so each one starts from known portal replies
    /// and a freshly stored configuration.
    /// </summary>
    public class CanteenTests
    {
        [Fact]
        public void ConfigurationDownloadStoresCanteensIntervalsAndFlags()
        {
            // Function "0" is expected to read back as an open interval and "2" as Download.
            Canteen.DownloadConfiguration("P", new { timeStart = "11:30:00", timeEnd = "14:00:00", function = "0" }, new { timeStart = "14:00:01", timeEnd = "23:00:00", function = "2" });

            Assert.Single(PortalStandIn.Calls("hptm_fwsgetconfiguration"));
            HM3Configuration conf = HM3Configuration.GetConfigurationFromLocalValues();
            Assert.Equal(HM3ServiceType.RESTAURANT, conf.ServiceType);
            Assert.Equal("A1", conf.DefaultCanteen.Code);
            // The default canteen A1 appears in the list along with gmnList's B2, and the codes
            // are sorted before the comparison.
            Assert.Equal(new[] { "A1", "B2" }, conf.CanteensList.Select(c => c.Code).OrderBy(c => c).ToArray());
            Assert.Equal(2, conf.TimeTable.Count);
            Assert.Equal(new TimeSpan(11, 30, 0), conf.TimeTable[0].TimeStart);
            Assert.Equal(TimeIntervalFunction.Download, conf.TimeTable[1].Function);
            // The expected flags are those DownloadConfiguration sends with checkConsume false.
            Assert.True(conf.AllowConsuptionModification);
            Assert.True(conf.AllowDeleteReservation);
            Assert.True(conf.ShowPrices);
            Assert.False(conf.ShowMonthlyCost);
            Assert.False(conf.CheckConsumeBeforeUniqueMenu);
            Assert.Equal(HM3OpenOnMissingMenu.FIRST_MENU, conf.OpenOnMissingMenu);
            Assert.Equal("X", conf.IdFakeDish);
        }

        [Fact]
        public void ReservationWalksMenuRuleDishesToConfirmAndPrintsTheTicket()
        {
            Canteen.DownloadConfiguration("P");
            string template = Path.Combine(Path.GetTempPath(), "hm3-ticket.txt");
            // Placeholders for canteen, menu, rule, subject, badge, course list and total; the
            // asserts below read their filled-in values in the ticket.
            File.WriteAllText(template, "%gmn|%mnu|%cnv|%s %n|%c\n%courselist\n%totalprice\n");
            // The ticket file of COM2 is deleted first, so ReadAllText below sees only this run's
            // print.
            string ticket = SerialPrinter.GetOutputFile(Port.COM2).Replace('\\', '/');
            if (File.Exists(ticket))
                File.Delete(ticket);
            Configuration.SetParameterValue(SectionDef.HM3, ParamDef.PRINTER_TEMPLATE_PATH, template, Configuration.EditSources.Application);
            Configuration.SetParameterValue(SectionDef.FISCAL_PRINTER, ParamDef.RECEIPT_PRINTING_NUM_COPIES, 1, Configuration.EditSources.Application);
            Configuration.SetParameterValue(SectionDef.FISCAL_PRINTER_COM_SETTINGS, ParamDef.RECEIPT_PRINTER_COM_PORT, Port.COM2, Configuration.EditSources.Application);
            Configuration.SetParameterValue(SectionDef.APP_RUNNING_SETTINGS, ParamDef.HM3_CURRENCY_CAPTION, "EUR", Configuration.EditSources.Application);
            PortalStandIn.Reply(Canteen.Ns, "hptm_fwsgetmenulist", new { mnuList = new[] { Canteen.Menu("M1", "12:30", ""), Canteen.Menu("M2", "12:30", "") } });
            PortalStandIn.Reply(Canteen.Ns, "hptm_fwsgetrules", new { mandatoryRule = "N", rulesList = new[] { new { ruleCode = "R1", ruleDesc = "Full meal" } } });
            PortalStandIn.Reply(Canteen.Ns, "hptm_fwsgetdishlist", new { dishList = new[] { Canteen.Dish("T1", "D1", "Pasta", 3.5m), Canteen.Dish("T1", "D2", "Soup", 2m), Canteen.Dish("T2", "D3", "Steak", 6m) } });
            // The first reserve reply is a WARNING with one warning, which opens the warnings
            // screen with btnIgnore visible.
            PortalStandIn.Reply(Canteen.Ns, "hptm_fwsreserve", new { status = "WARNING", warningsList = new[] { "Over the daily budget" } });
            try
            {
                using (WindowHost host = new WindowHost())
                {
                    Canteen.StartReservation(host);
                    Assert.IsType<HM3SelectMenu>(host.Current);
                    Assert.Equal(2, Canteen.Rows(host, "menuScrollableList").Count);

                    Canteen.TapRow(host, "menuScrollableList", m => ((HM3Menu)m).Code == "M1");
                    Assert.IsType<HM3SelectRule>(host.Current);
                    Canteen.TapRow(host, "rulesScrollableList", r => ((HM3Rule)r).Code == "R1");
                    Assert.IsType<HM3SelectType>(host.Current);

                    // T1's D2 (2.00) and T2's D3 (6.00) are picked, so the printed total is 8.00,
                    // matching "EUR   8.00" below.
                    Canteen.TapRow(host, "typesScrollableList", i => ((HM3MealDishItem)i).type.Code == "T1");
                    Assert.IsType<HM3SelectDish>(host.Current);
                    Canteen.TapRow(host, "dishesScrollableList", d => ((HM3Dish)d).DishCode == "D2");
                    Canteen.TapRow(host, "typesScrollableList", i => ((HM3MealDishItem)i).type.Code == "T2");
                    Canteen.TapRow(host, "dishesScrollableList", d => ((HM3Dish)d).DishCode == "D3");
                    Assert.IsType<HM3SelectType>(host.Current);
                    // After each type has a pick, every type row shows its quantity label.
                    Assert.All(Canteen.Rows(host, "typesScrollableList"), r => Assert.True(r.Controls["lblQuantity"].Visible));
                    Canteen.Tap(host, "btnConfirm");

                    Assert.IsType<HM3DisplayWarnings>(host.Current);
                    Assert.True(Terminal.Private<Control>(host.Current, "btnIgnore").Visible);
                    // Replaces the WARNING reply, so the send made by btnIgnore gets OK.
                    PortalStandIn.Reply(Canteen.Ns, "hptm_fwsreserve", new { status = "OK", message = "Booked" });
                    Canteen.Tap(host, "btnIgnore");
                    Assert.IsType<HM3DisplayWarnings>(host.Current);
                }
                List<string[]> sent = PortalStandIn.Calls("hptm_fwsreserve");
                Assert.Equal(2, sent.Count);
                // The first reserve call carries A1, M1, R1, "False", "S", subject 1/77 and
                // today's date from its fourth value on.
                Assert.Equal(new[] { "A1", "M1", "R1", "False", "S", "1", "77", DateTime.Today.ToString("yyyy-MM-dd") }, sent[0].Skip(3).Take(8).ToArray());
                // The resend made by btnIgnore carries "True" where the first call had "False".
                Assert.Equal("True", sent[1][6]);
                // The dish argument holds only the picked dishes D2 and D3, never the unpicked D1.
                Assert.Contains("\"D2\"", sent[1][11]);
                Assert.Contains("\"D3\"", sent[1][11]);
                Assert.DoesNotContain("\"D1\"", sent[1][11]);
                string printed = File.ReadAllText(ticket);
                Assert.Contains("Main canteen|Menu M1|Full meal|Bianchi Luca|00C0FFEE", printed);
                Assert.Contains("Soup", printed);
                Assert.Contains("EUR   8.00", printed);
            }
            finally
            {
                // Copies go back to 0 for the later tests, even when an assert failed.
                Configuration.SetParameterValue(SectionDef.FISCAL_PRINTER, ParamDef.RECEIPT_PRINTING_NUM_COPIES, 0, Configuration.EditSources.Application);
            }
        }

        [Fact]
        public void DeleteReservationFromTheMenuScreen()
        {
            Canteen.DownloadConfiguration("P");
            // M1 carries reservation T9, so the menu screen offers deleting it.
            PortalStandIn.Reply(Canteen.Ns, "hptm_fwsgetmenulist", new { mnuList = new[] { Canteen.Menu("M1", "12:30", "T9"), Canteen.Menu("M2", "12:30", "") } });
            PortalStandIn.Reply(Canteen.Ns, "hptm_fwsdelreserve", new { status = "OK" });
            using (WindowHost host = new WindowHost())
            {
                Canteen.StartReservation(host);
                Assert.IsType<HM3SelectMenu>(host.Current);
                Canteen.Tap(host, "btnDeleteReservation");

                Assert.IsType<HM3DisplayWarnings>(host.Current);
                // The delete result is shown as the single row of the warnings list.
                HM3Message shown = (HM3Message)Canteen.Rows(host, "warningsScrollableList").Single().DataObject;
                Assert.Equal(HM3Message.Status.OK_DELETED, shown.status);
            }
            Assert.Equal("T9", PortalStandIn.Calls("hptm_fwsdelreserve").Single()[3]);
        }

        [Fact]
        public void ReservationCountersListTimesThenDishes()
        {
            Canteen.DownloadConfiguration("P");
            // Two hour slots, each with one dish; the screen lists the slots first and a slot's
            // dishes after it is tapped.
            PortalStandIn.Reply(Canteen.Ns, "hptm_fwsgetreservecounters", new
            {
                reservationList = new object[]
                {
                    new { mnuHour = "12:00", dishList = new[] { new { dishType = "T1", typeDesc = "First", menuCode = "M1", dishCode = "D1", dishDesc = "Pasta", dishQty = 12 } } },
                    new { mnuHour = "13:00", dishList = new[] { new { dishType = "T2", typeDesc = "Second", menuCode = "M1", dishCode = "D3", dishDesc = "Steak", dishQty = 4 } } },
                }
            });
            using (WindowHost host = new WindowHost())
            {
                Canteen.OpenModule(host, GenericModuleID.MiniCanteenND, Canteen.User, new HRAppData(true) { ApplicationName = "HM3" });
                Assert.IsType<HM3ReservationCountersTimesUI>(host.Current);
                // Each row's data object is today's date at the slot's hour, built from mnuHour.
                Assert.Equal(new[] { DateTime.Today.AddHours(12), DateTime.Today.AddHours(13) }, Canteen.Rows(host, "countersTimesScrollableList").Select(r => (DateTime)r.DataObject).ToArray());

                Canteen.TapRow(host, "countersTimesScrollableList", t => (DateTime)t == DateTime.Today.AddHours(13));
                Assert.IsType<HM3ReservationCountersDishesUI>(host.Current);
                ReservationCountersDishJSON dish = Canteen.Rows(host, "countersDishesScrollableList").Select(r => r.DataObject).OfType<ReservationCountersDishJSON>().Single();
                Assert.Equal("Steak", dish.DishDesc);
            }
            // The counters call sends canteen A1 and today's date as yyyyMMdd, unlike the
            // yyyy-MM-dd date in reserve calls.
            Assert.Equal(new[] { "A1", DateTime.Today.ToString("yyyyMMdd") }, PortalStandIn.Calls("hptm_fwsgetreservecounters").Single().Skip(3).ToArray());
        }

        [Fact]
        public void QuickReservationChecksConsumptionAndShowsTheMonthlyCost()
        {
            // Service "M" with checkConsume true, so consumption is checked and the monthly cost
            // is shown.
            Canteen.DownloadConfiguration("M", true);
            PortalStandIn.Reply(Canteen.Ns, "hptm_fwscheckconsume", new { status = "OK" });
            PortalStandIn.Reply(Canteen.Ns, "hptm_fwsgettotalvox", new { employeeList = new[] { new { IDCOMPANY = "1", IDEMPLOY = "77", voxList = new[] { new { voxCode = "V1", voxDesc = "Meals", qty = 40m } } } } });
            PortalStandIn.Reply(Canteen.Ns, "hptm_fwsgetdishlist", new { dishList = new[] { Canteen.Dish("T1", "D1", "Pasta", 3.5m), Canteen.Dish("T2", "D3", "Steak", 6m) } });
            PortalStandIn.Reply(Canteen.Ns, "hptm_fwsreserve", new { status = "OK", message = "Booked" });
            using (WindowHost host = new WindowHost())
            {
                HRUser employee = new HRUser(Canteen.User.Badge, Canteen.User.Subject, new Employee { IdSubcomp = "1", IdSubject = "77" });
                // Variant 1 with an Employee in the user opens quick mode straight at the type
                // screen, skipping the menu and rule screens.
                Canteen.OpenModule(host, GenericModuleID.MiniCanteenNTD1, employee, new HRAppData(true) { ApplicationName = "HM3", Variant = 1 });
                HM3Transaction transaction = Terminal.Private<HM3Transaction>(host.Current, "_transaction");

                Assert.IsType<HM3SelectType>(host.Current);
                Assert.True(transaction.QuickMode);
                Canteen.TapRow(host, "typesScrollableList", i => ((HM3MealDishItem)i).dish.DishCode == "D3");
                // 46 matches the 40 of the totalvox reply plus the 6.00 of D3.
                Assert.Equal(46m, transaction.MonthlyPrice);
                Canteen.Tap(host, "btnConfirm");

                Assert.IsType<HM3DisplayWarnings>(host.Current);
                Assert.True(Terminal.Private<Control>(host.Current, "lblMonthlyPriceValue").Visible);
                Assert.Equal("46.00", Terminal.Private<Control>(host.Current, "lblMonthlyPriceValue").Text);
            }
            Assert.Single(PortalStandIn.Calls("hptm_fwscheckconsume"));
            // No menu or rule is chosen in quick mode, so the dish list call sends A1 and two
            // empty values.
            Assert.Equal(new[] { "A1", "", "" }, PortalStandIn.Calls("hptm_fwsgetdishlist").Single().Skip(3).Take(3).ToArray());
            string[] reserve = PortalStandIn.Calls("hptm_fwsreserve").Single();
            // The value that held M1 in the reservation test is empty here.
            Assert.Equal("", reserve[4]);
            Assert.Contains("\"D3\"", reserve[11]);
        }

        [Fact]
        public void DeliveryDownloadThenBadgeListedDeliveredAndPrinted()
        {
            Canteen.DownloadConfiguration("P");
            Canteen.DownloadDeliveryData();
            // Two reservation dish rows, D1 and D3, and one download record come from
            // DownloadDeliveryData.
            Assert.Equal(2L, SQLiteDBManager.SQLiteDatabase.ExecuteScalar("SELECT COUNT(*) FROM HM3_RESERV_D"));
            Assert.Equal(1L, SQLiteDBManager.SQLiteDatabase.ExecuteScalar("SELECT COUNT(*) FROM HM3__DOWNLOAD"));
            string template = Path.Combine(Path.GetTempPath(), "hm3-delivery.txt");
            File.WriteAllText(template, "%gmn|%mnu|%s %n|%c%reprint\n%courselist\n");
            string ticket = SerialPrinter.GetOutputFile(Port.COM3).Replace('\\', '/');
            if (File.Exists(ticket))
                File.Delete(ticket);
            Configuration.SetParameterValue(SectionDef.HM3, ParamDef.HM3_DELIVERY_TEMPLATE, template, Configuration.EditSources.Application);
            // Badge search lets a tap on the notifications label open FindSubjectUI.
            Configuration.SetParameterValue(SectionDef.HM3DELIVERY, ParamDef.HM3DELIVERY_OkBadgeSearch, true, Configuration.EditSources.Application);
            Configuration.SetParameterValue(SectionDef.FISCAL_PRINTER, ParamDef.RECEIPT_PRINTING_NUM_COPIES, 1, Configuration.EditSources.Application);
            Configuration.SetParameterValue(SectionDef.FISCAL_PRINTER_COM_SETTINGS, ParamDef.RECEIPT_PRINTER_COM_PORT, Port.COM3, Configuration.EditSources.Application);
            try
            {
                using (WindowHost host = new WindowHost())
                using (Form form = new Form())
                {
                    // The window is shown on a real form for this test; the container is taken off
                    // it before disposal, because disposing a Form also disposes its child
                    // controls, which are left to WindowHost instead.
                    form.Controls.Add(host.Container);
                    form.Show();
                    Assert.True(host.Manager.ShowWindow(typeof(HM3DeliveryUI), string.Empty, new object[0]));
                    Control notifications = Terminal.Private<Control>(host.Current, "lblNotifications");
                    // HM3_Rate 1 from DownloadDeliveryData lets the prompt appear within the wait.
                    Canteen.Until(() => notifications.Text == "Please read your badge");

                    Canteen.TypeBadge(host, "00C0FFEE");
                    // After the badge is handled the prompt is back, and subject 77's reservation
                    // is listed as one row.
                    Assert.Equal("Please read your badge", notifications.Text);
                    HM3DeliveryTransactionItem item = (HM3DeliveryTransactionItem)Canteen.Rows(host, "deliveryScrollableList").Single().DataObject;
                    Assert.Equal("Bianchi", item.Subject.Surname);
                    Assert.Equal("#D0-D0-D0", item.HexBackColor);
                    Assert.Equal("TR1", SQLiteDBManager.SQLiteDatabase.ExecuteScalar("SELECT IDTRANS FROM HM3_DELIV WHERE IDSUBJECT = '77'"));

                    // Tapping the row delivers and prints it, which removes it from the list.
                    Canteen.TapRow(host, "deliveryScrollableList", i => i == item);
                    Assert.Empty(Canteen.Rows(host, "deliveryScrollableList"));

                    Canteen.Tap(notifications);
                    Assert.IsType<FindSubjectUI>(host.Current);
                    // The search is by partial surname; the found row's badge reads "C0FFEE",
                    // without the badge's two leading zeros.
                    Terminal.Private<Control>(host.Current, "txtBoxDataEnter").Text = "bianc";
                    System.Data.DataTable found = Terminal.Private<System.Data.DataTable>(host.Current, "table");
                    Assert.Contains("C0FFEE", found.Rows.Cast<System.Data.DataRow>().Select(r => r["BADGE"]));
                    form.Controls.Remove(host.Container);
                }
                string printed = File.ReadAllText(ticket);
                Assert.Contains("Main canteen|Lunch menu|Bianchi Luca|00C0FFEE", printed);
                // Quantity 2 prints as "2 x Pasta" and quantity 1 as the bare dish name.
                Assert.Contains("2 x Pasta\nSteak", printed);
            }
            finally
            {
                Configuration.SetParameterValue(SectionDef.FISCAL_PRINTER, ParamDef.RECEIPT_PRINTING_NUM_COPIES, 0, Configuration.EditSources.Application);
                SQLiteDBManager.SQLiteDatabase.ExecuteNonQuery("DELETE FROM HM3_DELIV");
            }
        }

        [Fact]
        public void SubjectChosenInTheSearchIsFoundByTheDeliveryWindowWithItsStoredBadge()
        {
            Canteen.DownloadConfiguration("P");
            Canteen.DownloadDeliveryData();
            Configuration.SetParameterValue(SectionDef.HM3DELIVERY, ParamDef.HM3DELIVERY_OkBadgeSearch, true, Configuration.EditSources.Application);
            // Enabled for this test only and turned off again in finally.
            AppsLoader.OkHM3Delivery = true;
            try
            {
                using (FormWindowHost host = new FormWindowHost())
                {
                    Assert.True(host.Manager.ShowWindow(typeof(HM3DeliveryUI), string.Empty, new object[0]));
                    Canteen.Until(() => Terminal.Private<Control>(host.Current, "lblNotifications").Text == "Please read your badge");
                    Canteen.Tap(host, "lblNotifications");
                    Terminal.Private<Control>(host.Current, "txtBoxDataEnter").Text = "luca";
                    DataGrid grid = Terminal.Private<DataGrid>(host.Current, "dgSubject");
                    // Row 0 holds the subject found for "luca"; tapping the grid picks it and
                    // returns to the delivery window.
                    grid.CurrentCell = new DataGridCell(0, 0);
                    Assert.Equal("C0FFEE", grid[0, 0]);
                    Canteen.Tap(grid);

                    Assert.IsType<HM3DeliveryUI>(host.Current);
                    // The delivery window lists the chosen subject's reservation found through its
                    // stored badge, with no badge typed.
                    Canteen.Until(() => Canteen.Rows(host, "deliveryScrollableList").Count == 1);
                    Assert.Equal("Bianchi", ((HM3DeliveryTransactionItem)Canteen.Rows(host, "deliveryScrollableList").Single().DataObject).Subject.Surname);
                }
            }
            finally
            {
                AppsLoader.OkHM3Delivery = false;
                SQLiteDBManager.SQLiteDatabase.ExecuteNonQuery("DELETE FROM HM3_DELIV");
            }
        }

        [Fact]
        public void BufferedConsumptionsAreSentAndMarked()
        {
            Canteen.DownloadConfiguration("P");
            PortalStandIn.Reply(Canteen.Ns, "hptm_fwsconsume", new { status = "OK" });
            ZTUtilities.VersioningControl.ApplicationInfoDictionary.Save(new ZTUtilities.VersioningControl.ApplicationInfo { WebApplication = ZTUtilities.VersioningControl.WebApp.HM3, Path = "/HM3", Version = "6.3.0" });
            // One delivery with reservation TR1 at 12:30 for subject 77 and one with no
            // reservation for subject 79, both still unsent.
            HM3DeliveryDAO.Insert(new HM3Delivery { Date = DateTime.Today, IdCanteen = "A1", IdSubComp = "1", IdSubject = "77", Time = new TimeSpan(12, 30, 0), TransactionCode = "TR1", DeliveryTS = DateTime.Now });
            HM3DeliveryDAO.Insert(new HM3Delivery { Date = DateTime.Today, IdCanteen = "A1", IdSubComp = "1", IdSubject = "79", Time = TimeSpan.Zero, TransactionCode = "", DeliveryTS = DateTime.Now });
            try
            {
                // RaiseSendBuffered is private static, so it is invoked through reflection; the
                // asserts right after it assume the sending has ended when it returns.
                typeof(MessagesEventNotifiers).GetMethod("RaiseSendBuffered", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

                List<string[]> sent = PortalStandIn.Calls("hptm_fwsconsume");
                Assert.Equal(2, sent.Count);
                // Subject 77's call carries A1, TR1, "S", 1, 77 and an empty last value; it is
                // picked by its fifth value.
                Assert.Equal(new[] { "A1", "TR1", "S", "1", "77", "" }, sent.Select(c => c.Skip(3).ToArray()).Single(c => c[4] == "77"));
                Assert.Equal(0, HM3DeliveryDAO.GetPendingCount());
                // Both rows are marked sent and sent correctly, leaving none pending.
                Assert.All(HM3DeliveryDAO.GetAllBy(string.Empty), d => Assert.True(d.IsSent && d.IsSentOk));
            }
            finally
            {
                SQLiteDBManager.SQLiteDatabase.ExecuteNonQuery("DELETE FROM HM3_DELIV");
            }
        }

        [Fact]
        public void ProcessBadgeRefusesAndAcceptsByTheRules()
        {
            Canteen.DownloadConfiguration("P");
            Canteen.DownloadDeliveryData();
            HM3DeliveryTransaction tomorrow = new HM3DeliveryTransaction();
            // Tomorrow's date is refused as CANTEEN CLOSED, though 12:00 lies inside the default
            // 00:00:00 to 23:59:59 interval.
            tomorrow.Initialize(string.Empty, DateTime.Today.AddDays(1));
            tomorrow.CheckCanteenStatus(new TimeSpan(12, 0, 0));
            tomorrow.CheckDownloadStatus();
            string error;
            Assert.False(tomorrow.ProcessBadge(new BadgeRecord("00C0FFEE", Direction.IN), out error));
            Assert.Equal("CANTEEN CLOSED", error);

            HM3DeliveryTransaction trans = new HM3DeliveryTransaction();
            trans.Initialize(string.Empty, DateTime.Today);
            trans.CheckCanteenStatus(new TimeSpan(12, 0, 0));
            trans.CheckDownloadStatus();
            // An unknown badge is refused as BADGE NOT FOUND, while 00BEEF (OkMens false) gives
            // BADGE NOT ALLOWED.
            Assert.False(trans.ProcessBadge(new BadgeRecord("00ABCD", Direction.IN), out error));
            Assert.Equal("BADGE NOT FOUND", error);
            Assert.False(trans.ProcessBadge(new BadgeRecord("00BEEF", Direction.IN), out error));
            Assert.Equal("BADGE NOT ALLOWED", error);
            Assert.False(trans.ProcessBadge(new BadgeRecord("00FACE", Direction.IN), out error));
            Assert.StartsWith("RESERVATION NOT FOUND", error);
            // The reserved badge is accepted with a green row, and the same badge a second time is
            // refused as already listed.
            Assert.True(trans.ProcessBadge(new BadgeRecord("00C0FFEE", Direction.IN), out error));
            Assert.Equal("#00-F0-00", trans.Items.Single().HexBackColor);
            Assert.False(trans.ProcessBadge(new BadgeRecord("00C0FFEE", Direction.IN), out error));
            Assert.Equal("Bianchi Luca\nALREADY IN LIST", error);

            // After service type "C" and LoadConfig, 00FACE is accepted with no reservation and
            // gets a yellow row.
            Canteen.DownloadConfiguration("C");
            trans.LoadConfig();
            Assert.True(trans.ProcessBadge(new BadgeRecord("00FACE", Direction.IN), out error));
            Assert.Equal("#F0-F0-00", trans.Items.Last().HexBackColor);
        }

        [Fact]
        public void CanteenStatusComesFromTheTimeIntervals()
        {
            // Open from 11:30 to 14:00, a gap until 14:30, then Download until 15:00.
            Canteen.DownloadConfiguration("P", new { timeStart = "11:30:00", timeEnd = "14:00:00", function = "0" }, new { timeStart = "14:30:00", timeEnd = "15:00:00", function = "2" });
            HM3DeliveryTransaction trans = new HM3DeliveryTransaction();
            trans.Initialize(string.Empty, DateTime.Today);

            // 14:00 is the open interval's end and still counts as Open, so the end bound is
            // inclusive.
            trans.CheckCanteenStatus(new TimeSpan(14, 0, 0));
            Assert.Equal(TimeIntervalFunction.Open, trans.CanteenStatus);
            Assert.Equal(new TimeSpan(11, 30, 0), trans.CanteenTimeStart);
            trans.CheckCanteenStatus(new TimeSpan(14, 45, 0));
            Assert.Equal(TimeIntervalFunction.Download, trans.CanteenStatus);
            // 14:15 falls in no interval, which gives Close and a canteen that is not ready.
            trans.CheckCanteenStatus(new TimeSpan(14, 15, 0));
            Assert.Equal(TimeIntervalFunction.Close, trans.CanteenStatus);
            Assert.False(trans.IsCanteenReady);
        }
    }
}
