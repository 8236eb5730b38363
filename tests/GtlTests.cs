/*
 * Tests production tracking. Download queues portal replies for configuration, employees, entity
 * attributions and relations. It then posts the scheduler messages that make the messages engine
 * download them into SQLite, and empties GTL_TRANSACTIONS. Each test opens GTLTransactionStartUI
 * online or offline, clicks private buttons and picks listed entities with Down and Enter, then
 * checks the window reached, the portal calls recorded and the rows stored locally. Online runs
 * list entities through htws_fgetentityonline and send on confirm; offline runs read the
 * downloaded tables and store rows unsent until the buffered send is raised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IxmeTia.Applications.GTL;
using IxmeTia.HostApplication;
using IxmeTia.Interfaces.GTL.ClassDBWrappers;
using IxmeTia.Interfaces.GTL.Classes;
using SQLiteDBManager;
using ZTConfiguration;
using ZTGraphicLib.Controls;
using ZTTransactions.Classes;
using ZTTransactions.Messages;
using ZTUtilities.VersioningControl;
using ZTUtilities.WebServiceHandling;
using Xunit;

namespace IxmeTia.Tests
{
    /// <summary>
    /// Production tracking (GTL): tables downloaded through the messages engine from the portal
    /// stand-in, then transactions walked through the windows, opened as the module registry
    /// opens GTLTransactionStartUI (a new transaction for the user's employee).
    /// </summary>
    public class GtlTests
    {
        /// <summary>
        /// The company and employee codes tie the downloaded employee row, the transaction and the
        /// sent arguments together; Ns is the portal namespace of every GTL reply.
        /// </summary>
        private const string Company = "000100";
        private const string Employ = "0000042";
        private const string Ns = "GTLTotem";

        /// <summary>
        /// Today as yyyyMMdd, for example 20260302, used in the downloads and expected in the sent
        /// key arguments.
        /// </summary>
        private static string Today { get { return DateTime.Today.ToString("yyyyMMdd"); } }

        #region Helpers

        /// <summary>
        /// Operations I, F and G appear as the Start, Stop and Generic stop buttons in idorder
        /// order. Of the three entity types, only Order and Activity become steps (NumberOfSteps is
        /// 2). Order is mandatory and Activity optional, so the Activity list starts with an empty
        /// None row. A non-null forcedActivity marks Activity as forced to that code, and that step
        /// is then skipped.
        /// </summary>
        private static object Configuration(string forcedActivity)
        {
            return new
            {
                mode = "O", flabbinate = "S", fl_qtworked = "S", fl_qtdisc = "S", view_mode = 1, max_rows = 50, search_mode = 1,
                op_allowed = new[]
                {
                    new { opcode = "I", dscode = "Start", idorder = 1 },
                    new { opcode = "F", dscode = "Stop", idorder = 2 },
                    new { opcode = "G", dscode = "Generic stop", idorder = 3 },
                },
                configurations = new[]
                {
                    new
                    {
                        idcompany = "000000",
                        cfg = new[]
                        {
                            new { idtpent = 1, idorder = 1, dsent = "Order", flentobb = "S", flforzat = "N", codeforzat = "" },
                            new { idtpent = 2, idorder = 2, dsent = "Activity", flentobb = "N", flforzat = forcedActivity == null ? "N" : "S", codeforzat = forcedActivity ?? "" },
                            new { idtpent = 3, idorder = 3, dsent = "Cost centre", flentobb = "X", flforzat = "N", codeforzat = "" },
                        }
                    }
                }
            };
        }

        private static object Entities(params string[] codes)
        {
            // Reply for an online entity list: one row per code, e.g. C1 gives description "Item
            // C1" and barcode "BC1".
            return new { max_rows_overflow = "N", anag = codes.Select(c => new { ident = c, dsent = "Item " + c, barcode = "B" + c }).ToArray() };
        }

        /// <summary>Portal replies for the downloads, then the messages the scheduler posts.</summary>
        private static void Download(string forcedActivity = null)
        {
            // Replies must be queued before the messages are posted, because each post makes the
            // engine call these services.
            PortalStandIn.Reset();
            PortalStandIn.Reply(Ns, "htws_fgetconfiguration", Configuration(forcedActivity));
            PortalStandIn.Reply(Ns, "htws_fgetemployees", new
            {
                dates = new[] { new { date = Today, type = "A", employees = new[] { new { idcompany = Company, idemploy = Employ, idsubcomp = "1", idsubject = "42" } } } }
            });
            // Entity 1 is the order and entity 2 the activity; C1, C2 and A1 to A3 are the codes
            // the offline steps list.
            var attr = new List<object>();
            foreach (string c in new[] { "C1", "C2" })
                attr.Add(new { entity = 1, code = c, des = "Order " + c, barcode = "B" + c });
            foreach (string a in new[] { "A1", "A2", "A3" })
                attr.Add(new { entity = 2, code = a, des = "Activity " + a, barcode = "B" + a });
            PortalStandIn.Reply(Ns, "htws_fgetentityattributions", new
            {
                dates = new[] { new { date = Today, attributions = new[] { new { idcompany = Company, idemploy = "0000000", attr = attr } } } }
            });
            // Only C1 has related activities (A1, A2), so picking C1 offline narrows the Activity
            // step, while C2 shows all three.
            PortalStandIn.Reply(Ns, "htws_fgetentityrelations", new
            {
                relations = new[]
                {
                    new
                    {
                        idcompany = "000000", tprelation = "1",
                        rel = new[]
                        {
                            new { entity_father = 1, code_father = "C1", entity = 2, code = "A1" },
                            new { entity_father = 1, code_father = "C1", entity = 2, code = "A2" },
                        }
                    }
                }
            });
            Post("GTLconfigurationchanged", "CONFIGURATIONS");
            Post("GTLemployeeschanged", "EMPLOYEES");
            Post("GTLentitieschanged", "ENTITY_ATTRIBUTIONS", "ENTITY_RELATIONS");
            // Rows from earlier tests are removed so the Count asserts see only this test's rows.
            SQLiteDatabase.ExecuteNonQuery("DELETE FROM GTL_TRANSACTIONS");
        }

        private static void Post(string message, params string[] tables)
        {
            // Tables still awaited; the handler may run on another thread, hence the lock inside
            // it and the event for the wait.
            var pending = new HashSet<string>(tables);
            var statuses = new Dictionary<string, StatusValues>();
            var done = new ManualResetEvent(false);
            MessagesEventNotifiers.TableDownloadedNotifyResponse handler = (status, table) =>
            {
                lock (pending)
                {
                    statuses[table] = status;
                    pending.Remove(table);
                    // Set only when the last awaited table reports, whatever the order; with no
                    // tables given, nothing sets it and the wait times out.
                    if (pending.Count == 0)
                        done.Set();
                }
            };
            // Subscribed before enqueueing, so a fast download cannot report before the handler is
            // in place.
            MessagesEventNotifiers.OnTableDownloadedNotifyResponse += handler;
            try
            {
                MessagesTable.EnqueueMessage(ZTTransactions.Messages.Message.AutoPosted(message));
                // Waits up to 30 seconds; a timeout fails with the message name.
                Assert.True(done.WaitOne(30000), message + " not handled");
            }
            finally
            {
                // Always removed, so later posts don't collect statuses through a stale handler.
                MessagesEventNotifiers.OnTableDownloadedNotifyResponse -= handler;
            }
            foreach (string table in tables)
                Assert.Equal(StatusValues.OK, statuses[table]);
        }

        /// <summary>Opens the module's first window as the registry does.</summary>
        private static GTLTransactionStartUI Open(WindowHost host, bool online, int variant = 1)
        {
            // The user carries only an employee, whose codes match the downloaded employee row.
            HRUser user = new HRUser(null, null, new Employee { IdSubcomp = "1", IdSubject = "42", IdCompany = Company, IdEmploy = Employ });
            HRAppData appData = new HRAppData(online) { ApplicationName = "GTL", Variant = variant };
            // A new transaction for that employee, online or offline like the app data, passed as
            // the third window argument.
            GTLTransaction transaction = new GTLTransaction(user.Employee.IdCompany, user.Employee.IdEmploy, online);
            Assert.True(host.Manager.ShowWindow(typeof(GTLTransactionStartUI), string.Empty, new object[] { user, appData, transaction }));
            return Assert.IsType<GTLTransactionStartUI>(host.Current);
        }

        private static void Click(WindowHost host, string control)
        {
            Control c = Terminal.Private<Control>(host.Current, control);
            // A hidden control fails the test here; the reflected click below would otherwise fire
            // regardless of visibility.
            Assert.True(c.Visible, control + " hidden");
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        private static void Keys(WindowHost host, params Keys[] keys)
        {
            foreach (Keys k in keys)
                host.Manager.SendKeyDownToWindow(new KeyEventArgs(k));
        }

        /// <summary>The entity codes the current step lists.</summary>
        private static string[] Listed(WindowHost host)
        {
            GTLTransactionStepUI step = Assert.IsType<GTLTransactionStepUI>(host.Current);
            return Terminal.Private<GTLEntitiesWBS>(step, "entities").Entities.Select(e => e.CodEntity).ToArray();
        }

        /// <summary>Picks the n-th listed entity (0 = first) the way the keyboard does.</summary>
        private static void Pick(WindowHost host, int n)
        {
            // n + 1 Down presses, then Enter: the first Down reaches the first row, so Pick(host,
            // 1) on C1, C2 selects C2.
            for (int i = 0; i <= n; i++)
                Keys(host, System.Windows.Forms.Keys.Down);
            Keys(host, System.Windows.Forms.Keys.Enter);
        }

        /// <summary>Answers every message box shown while the action runs; returns their texts.</summary>
        private static List<string> Answering(bool yes, Action action)
        {
            var texts = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            // A WinForms timer ticks on the UI thread while a message box's modal loop runs; each
            // tick reads every open box's private text and closes it with Yes or No by setting
            // DialogResult.
            timer.Tick += (s, e) =>
            {
                foreach (ZTMessageBox box in Application.OpenForms.OfType<ZTMessageBox>().ToList())
                {
                    texts.Add(Terminal.Private<string>(box, "_text"));
                    box.DialogResult = yes ? DialogResult.Yes : DialogResult.No;
                }
            };
            timer.Start();
            try
            {
                // Texts are collected only for boxes open during the action; an action that shows
                // none returns an empty list.
                action();
            }
            finally
            {
                // Disposed even when the action throws, so no later box is answered by this timer.
                timer.Dispose();
            }
            return texts;
        }

        private static long Count(string where)
        {
            // Counts the GTL_TRANSACTIONS rows matching the given SQL condition.
            return Convert.ToInt64(SQLiteDatabase.ExecuteScalar("SELECT COUNT(*) FROM GTL_TRANSACTIONS WHERE " + where));
        }

        #endregion

        [Fact]
        public void DownloadedConfigurationIsWhatTheWindowsShow()
        {
            Download();
            // The downloaded employees table holds exactly one GTL row for the company.
            Assert.Equal(1, Convert.ToInt32(SQLiteDatabase.ExecuteScalar("SELECT COUNT(*) FROM EMPLOYEES WHERE WEBAPP='GTL' AND IDCOMPANY='" + Company + "'")));
            PortalStandIn.Reply(Ns, "htws_fgetentityonline", Entities("C1", "C2"));
            using (WindowHost host = new WindowHost())
            {
                GTLTransactionStartUI start = Open(host, true);
                // Only visible buttons are kept, so this checks both their texts and that all
                // three allowed operations are shown.
                Assert.Equal(new[] { "Start", "Stop", "Generic stop" }, new[] { "buttonStart", "buttonStop", "buttonGenericStop" }
                    .Select(b => Terminal.Private<ZTControlText>(start, b)).Where(b => b.Visible).Select(b => b.Text));
                Assert.True(Terminal.Private<ZTControlText>(start, "buttonCurrentActivity").Visible);
                // Opening online already asks for the first step's entities; arguments 2 to 4 are
                // company, employee and today.
                Assert.Equal(new[] { Company, Employ, Today }, PortalStandIn.Calls("htws_fgetentityonline").Single().Skip(2).Take(3));

                Click(host, "buttonStart");
                GTLTransactionStepUI step = Assert.IsType<GTLTransactionStepUI>(host.Current);
                Assert.Equal("Order", Terminal.Private<ZTControlText>(step, "lblWindowTitle").Text);
                // view mode 1: code and description; search mode 1: the filter is offered
                Assert.Equal("C1 - Item C1", Terminal.Private<GTLEntitiesWBS>(step, "entities").Entities[0].FormattedDescEntity);
                Assert.True(Terminal.Private<Control>(step, "filterValue").Visible);
                GTLTransaction transaction = Terminal.Private<GTLTransaction>(step, "transaction");
                Assert.Equal(2, transaction.NumberOfSteps);
                Assert.True(transaction.EnableCombined);
            }
        }

        [Fact]
        public void TransactionWalkedOnlineIsSentWithItsCodes()
        {
            Download();
            PortalStandIn.Reply(Ns, "htws_fgetentityonline", Entities("C1", "C2"));
            PortalStandIn.Reply(Ns, "htws_fsendtransaction2", new { status = "OK" });
            using (WindowHost host = new WindowHost())
            {
                Open(host, true);
                Click(host, "buttonStart");
                Assert.Equal(new[] { "C1", "C2" }, Listed(host));
                // Queued before picking, because choosing the order asks the portal for the next
                // step's list.
                PortalStandIn.Reply(Ns, "htws_fgetentityonline", Entities("A1", "A2"));
                Pick(host, 1);
                // optional step: "None" first
                Assert.Equal(new[] { string.Empty, "A1", "A2" }, Listed(host));
                // The next list is requested for entity type 2 under the picked order C2, as
                // arguments 6 and 7.
                Assert.Equal(new[] { "2", "C2" }, PortalStandIn.Calls("htws_fgetentityonline").Last().Skip(6).Take(2));
                // Index 1 of the None, A1, A2 list is A1.
                Pick(host, 1);

                GTLTransactionReviewUI review = Assert.IsType<GTLTransactionReviewUI>(host.Current);
                Assert.Equal("Start", Terminal.Private<ZTControlText>(review, "lblWindowTitle").Text);
                Click(host, "buttonConfirm");
                Assert.IsType<GTLTransactionStartUI>(host.Current);
            }
            string[] sent = PortalStandIn.Calls("htws_fsendtransaction2").Single();
            Assert.Equal(new[] { Company, Employ, Today }, sent.Skip(2).Take(3));
            // From argument 6: N for a send made on confirm, then 1, operation I, worked and
            // discarded quantities 0, order C2, activity A1 and an empty third code.
            Assert.Equal(new[] { "N", "1", "I", "0", "0", "C2", "A1", "" }, sent.Skip(6).Take(8));
            // The confirmed row is stored with SENT=1.
            Assert.Equal(1, Count("SENT=1 AND TPCODCOM='C2' AND TPCODATTI='A1'"));
        }

        [Fact]
        public void OfflineTransactionIsBufferedThenSent()
        {
            Download();
            PortalStandIn.Reply(Ns, "htws_fsendtransaction2", new { status = "OK" });
            using (WindowHost host = new WindowHost())
            {
                Open(host, false);
                Click(host, "buttonStart");
                Assert.Equal(new[] { "C1", "C2" }, Listed(host));
                Pick(host, 0);
                // narrowed by the relations of C1
                Assert.Equal(new[] { string.Empty, "A1", "A2" }, Listed(host));
                Pick(host, 2);
                Click(host, "buttonConfirm");
            }
            // Offline, walking and confirming make no portal call at all.
            Assert.Empty(PortalStandIn.Calls("htws_fsendtransaction2"));
            Assert.Empty(PortalStandIn.Calls("htws_fgetentityonline"));
            Assert.Equal(1, Count("SENT=0 AND TPCODCOM='C1' AND TPCODATTI='A2'"));

            // Registers GTL as an installed web application, then raises the buffered send through
            // its private static method.
            ApplicationInfoDictionary.Save(new ApplicationInfo { WebApplication = WebApp.GTL, Path = "/GTL", Version = "6.3.2" });
            typeof(MessagesEventNotifiers).GetMethod("RaiseSendBuffered", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            string[] sent = PortalStandIn.Calls("htws_fsendtransaction2").First();
            Assert.Equal(new[] { Company, Employ, Today }, sent.Skip(2).Take(3));
            // The buffered send carries S where the online send had N, then the same layout with
            // C1 and A2.
            Assert.Equal(new[] { "S", "1", "I", "0", "0", "C1", "A2" }, sent.Skip(6).Take(7));
            Assert.Equal(0, Count("SENT=0"));
            // The buffered row moves from SENT=0 to SENT=2.
            Assert.Equal(1, Count("SENT=2"));
        }

        [Fact]
        public void ForcedStepIsChosenAndSkippedGoingBack()
        {
            Download("A3");
            using (WindowHost host = new WindowHost())
            {
                Open(host, false);
                Click(host, "buttonStart");
                // Picking C2 leads straight to review, with the forced activity A3 filled in and
                // its step skipped.
                Pick(host, 1);
                GTLTransactionReviewUI review = Assert.IsType<GTLTransactionReviewUI>(host.Current);
                GTLTransaction transaction = Terminal.Private<GTLTransaction>(review, "transaction");
                Assert.Equal(new[] { "C2", "A3" }, transaction.CompletedSteps.Select(s => s.CodEntity));

                // Going back from review lands on Order, skipping the forced Activity step.
                Click(host, "btnHeaderDx2");
                Assert.Equal("Order", Terminal.Private<ZTControlText>(host.Current, "lblWindowTitle").Text);
            }
        }

        [Fact]
        public void FilterReopensTheStepWithTheText()
        {
            Download();
            using (WindowHost host = new WindowHost())
            {
                Open(host, false);
                Click(host, "buttonStart");
                Pick(host, 1);
                // C2 has no relations, so all three activities follow the None row.
                Assert.Equal(new[] { string.Empty, "A1", "A2", "A3" }, Listed(host));
                Click(host, "filterValue");
                GTLTransactionFilterUI filter = Assert.IsType<GTLTransactionFilterUI>(host.Current);
                // The text has surrounding spaces and lower case; the reopened step shows it
                // trimmed and still matches A3.
                Terminal.Private<ZTTextBox>(filter, "txtFilterValue").Text = " a3 ";
                Click(host, "buttonConfirm");
                Assert.Equal(new[] { string.Empty, "A3" }, Listed(host));
                Assert.Equal("a3", Terminal.Private<ZTControlText>(host.Current, "filterValue").Text);
            }
        }

        [Fact]
        public void QuantitiesAreValidatedThenSent()
        {
            Download();
            // An entity reply without rows and a KO last-activity reply; generic stop then asks
            // one question, answered Yes, and goes to review.
            PortalStandIn.Reply(Ns, "htws_fgetentityonline", new { status = "OK" });
            PortalStandIn.Reply(Ns, "htws_fgetlastactivity", new { status = "KO", errorCode = 30, errorDescription = "no activity" });
            PortalStandIn.Reply(Ns, "htws_fsendtransaction2", new { status = "OK" });
            using (WindowHost host = new WindowHost())
            {
                Open(host, true);
                List<string> asked = Answering(true, () => Click(host, "buttonGenericStop"));
                Assert.Single(asked);
                Assert.IsType<GTLTransactionReviewUI>(host.Current);
                Click(host, "buttonModify");
                GTLTransactionQuantityUI quantity = Assert.IsType<GTLTransactionQuantityUI>(host.Current);
                // 12,5.3 holds two separators and is refused with one message, while the quantity
                // window stays current.
                Terminal.Private<ZTValidationTextBox>(quantity, "txtWorkedQuantity").Text = "12,5.3";
                Terminal.Private<ZTValidationTextBox>(quantity, "txtDiscardedQuantity").Text = "2";
                List<string> errors = Answering(true, () => Click(host, "buttonNext"));
                Assert.Equal(new[] { "The value of the quantities must be valid!" }, errors);
                Assert.Same(quantity, host.Current);

                // A comma decimal is accepted and is shown and sent with a point: 12,5 becomes
                // 12.5.
                Terminal.Private<ZTValidationTextBox>(quantity, "txtWorkedQuantity").Text = "12,5";
                Click(host, "buttonNext");
                GTLTransactionReviewUI review = Assert.IsType<GTLTransactionReviewUI>(host.Current);
                Assert.Equal("12.5", Terminal.Private<ZTControlText>(review, "workedQuantity").Text);
                Click(host, "buttonConfirm");
            }
            // Online send N, 1, operation G, worked 12.5, discarded 2.
            Assert.Equal(new[] { "N", "1", "G", "12.5", "2" }, PortalStandIn.Calls("htws_fsendtransaction2").Single().Skip(6).Take(5));
        }
        [Fact]
        public void StopTakesTheLastStartFromTheLocalTable()
        {
            Download();
            using (WindowHost host = new WindowHost())
            {
                Open(host, false);
                Click(host, "buttonStart");
                // Pick 0 selects C1, then Pick 1 on the None, A1, A2 list selects A1; offline,
                // this start is stored locally.
                Pick(host, 0);
                Pick(host, 1);
                Click(host, "buttonConfirm");

                // Stop goes to review without steps, filled from the last start in the local
                // table, and is stored as operation F.
                Click(host, "buttonStop");
                GTLTransactionReviewUI review = Assert.IsType<GTLTransactionReviewUI>(host.Current);
                Assert.Equal("Stop", Terminal.Private<ZTControlText>(review, "lblWindowTitle").Text);
                Click(host, "buttonConfirm");
            }
            Assert.Equal(1, Count("OPERATION='F' AND TPCODCOM='C1' AND TPCODATTI='A1'"));
        }

        [Fact]
        public void CurrentActivityShowsTheLastOneFromThePortal()
        {
            Download();
            PortalStandIn.Reply(Ns, "htws_fgetentityonline", new { status = "OK" });
            // The portal's last activity supplies the codes and descriptions that review shows as
            // "code - description".
            PortalStandIn.Reply(Ns, "htws_fgetlastactivity", new
            {
                activities = new[] { new { DATE = Today, TIME = "08:30:00", TP_OPERA = "I", TPQTALAV = 0, TPQTASCA = 0, TPCODCOM = "C2", TPDESCOM = "Order C2", TPCODATTI = "A3", TPDESATTI = "Activity A3" } }
            });
            using (WindowHost host = new WindowHost())
            {
                Open(host, true);
                Click(host, "buttonCurrentActivity");
                GTLTransactionReviewUI review = Assert.IsType<GTLTransactionReviewUI>(host.Current);
                GTLTransaction activity = Terminal.Private<GTLTransaction>(review, "transaction");
                Assert.Equal(new[] { "C2 - Order C2", "A3 - Activity A3" }, activity.CompletedSteps.Select(s => s.FormattedDescEntity));
                // A review of the current activity cannot be confirmed and shows a subtitle.
                Assert.False(Terminal.Private<Control>(review, "buttonConfirm").Visible);
                Assert.True(Terminal.Private<Control>(review, "lblSubTitle").Visible);
            }
            // Here company, employee and today start at argument 3.
            Assert.Equal(new[] { Company, Employ, Today }, PortalStandIn.Calls("htws_fgetlastactivity").Single().Skip(3).Take(3));
        }

        [Fact]
        public void CombinedRowsAreStoredTogether()
        {
            Download();
            using (WindowHost host = new WindowHost())
            {
                Open(host, false);
                Click(host, "buttonStart");
                Pick(host, 0);
                Pick(host, 1);
                // Adds a second row to the same transaction, starting again from the order list.
                Click(host, "buttonAdd");
                Assert.Equal(new[] { "C1", "C2" }, Listed(host));
                Pick(host, 1);
                // Pick 0 selects the None row, so the second row has no activity.
                Pick(host, 0);
                GTLTransactionReviewUI review = Assert.IsType<GTLTransactionReviewUI>(host.Current);
                Assert.Equal("Start - 2 Combined", Terminal.Private<ZTControlText>(review, "lblWindowTitle").Text);
                Click(host, "buttonConfirm");
            }
            // Both rows are stored with TPMODE A, the second with an empty activity.
            Assert.Equal(1, Count("TPMODE='A' AND TPCODCOM='C1' AND TPCODATTI='A1'"));
            Assert.Equal(1, Count("TPMODE='A' AND TPCODCOM='C2' AND TPCODATTI=''"));
        }
    }
}
