/*
 * Exercises the time and attendance screen end to end through the TandA helpers. Badges are typed
 * on the keyboard, pushed to the local reader or written to the engine and remote-reader queues.
 * The results are checked through the stored transactions, the notification text, the device log
 * and the calls recorded by PortalStandIn. All tests share the local tables, the configuration and
 * the shared form, so every test that changes a setting or inserts rows restores it in a finally
 * block. Most checks look at the last transaction for a badge or at a change in a count rather
 * than at absolute totals.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IxmeTia.Applications.TandA;
using IxmeTia.BadgeReader;
using IxmeTia.HostApplication;
using IxmeTia.Interfaces.TandA.ClassDBWrappers;
using ZTConfiguration;
using ZTGraphicLib.Controls;
using ZTTransactions.ClassDbWrappers;
using ZTTransactions.Classes;
using ZTTransactions.Messages;
using Message = ZTTransactions.Messages.Message;
using ZTUtilities.Crontab;
using Xunit;

namespace IxmeTia.Tests
{
    public class TandATests
    {
        /// <summary>
        /// Beeps and relay closings are appended to this log. A missing file reads as empty, so
        /// offsets taken from its Length start at 0.
        /// </summary>
        private static string DeviceLog()
        {
            string log = "/Flash Disk/Logs/Device.log";
            return File.Exists(log) ? File.ReadAllText(log) : string.Empty;
        }

        [Fact]
        public void KeyboardBadgeStampsAnEntryShownWithTheNameAndSentToThePortal()
        {
            // Reset clears earlier replies and calls; the replies are registered before the screen
            // opens so its first portal calls already find them.
            PortalStandIn.Reset();
            PortalStandIn.Reply("ZTTransactions", "ztt_keepalive", new { Status = "OK" });
            PortalStandIn.Reply("ZTTransactions", "ztt_stamp", new { Status = "OK" });
            using (WindowHost host = TandA.Open())
            {
                TandA.TypeBadge(host, "A1C1");
                // A1C1 maps to subject 7, so the name comes from the seeded rows, followed by the
                // entry text and the time.
                Assert.StartsWith("Mario Bianchi\nRegistered Entry ", TandA.Notification(host));
                // Last() picks the newest row, because other tests also stamp A1C1 in the same
                // tables.
                Transaction stamp = TransactionDbWrapper.GetAllBy("IDTICKET = 'A1C1'").Last();
                Assert.Equal(Direction.In, stamp.Direction);
                // The stamp reaches the portal after the screen has already updated, so the check
                // waits with Until for a recorded ztt_stamp call whose first element is the badge.
                Assert.True(TandA.Until(() => PortalStandIn.Calls("ztt_stamp").Any(c => c[0] == "A1C1")));
            }
        }

        [Fact]
        public void TabTurnsTheKeyboardBadgeIntoAnExit()
        {
            using (WindowHost host = TandA.Open())
            {
                // With exit set, TypeBadge adds a Tab after Ctrl+Shift+B, which turns the typed
                // badge into an exit.
                TandA.TypeBadge(host, "A1C1", true);
                Assert.Contains("Registered Exit", TandA.Notification(host));
                // Keyboard exits are stored as DIRECTION_TIME_EXITING, whereas the local reader
                // test below stores its exit as Direction.Out.
                Assert.Equal(Direction.DIRECTION_TIME_EXITING, TransactionDbWrapper.GetAllBy("IDTICKET = 'A1C1'").Last().Direction);
            }
        }

        [Fact]
        public void TabOnTheMainFormReachesTheIdleScreenAndTurnsTheTypedBadgeIntoAnExit()
        {
            // Builds the real main form instead of a WindowHost, so the Tab has to pass the form's
            // own key handling before the window sees it.
            Terminal.Start();
            using (ZTMainForm form = new ZTMainForm(typeof(TandAMainUI), string.Empty))
            {
                form.Show();
                Application.DoEvents();
                // The manager and its current window are private fields, read by reflection.
                ZTWindowsManager manager = Terminal.Private<ZTWindowsManager>(form, "windowsManager");
                ZTBaseWindow idle = Terminal.Private<ZTBaseWindow>(manager, "currentWindow");
                // Each key as the message loop hands it on: pre-processing first, then (unless taken
                // there) the form's KeyDown passes it to the window.
                foreach (Keys key in new[] { Keys.Control | Keys.Shift | Keys.B, Keys.Tab, Keys.E, Keys.D0, Keys.E, Keys.D0, Keys.Enter })
                {
                    // Each key is wrapped in a message for the idle window's handle, with the key
                    // as its wParam.
                    System.Windows.Forms.Message m = System.Windows.Forms.Message.Create(idle.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
                    if (!idle.PreProcessMessage(ref m))
                        manager.SendKeyDownToWindow(new KeyEventArgs(key));
                }
                // E, D0, E, D0 spell the badge E0E0, which has no seeded badge row, yet its exit
                // is still stored.
                Assert.Equal(Direction.DIRECTION_TIME_EXITING, TransactionDbWrapper.GetAllBy("IDTICKET = 'E0E0'").Last().Direction);
                // Child windows are disposed before the using block disposes the form.
                form.DisposeChilds();
            }
        }

        [Fact]
        public void BadgeFilterModesRefuseBadgesNotPresentOrNotWhiteListed()
        {
            using (WindowHost host = TandA.Open())
            {
                try
                {
                    // Taken before any filter is set; none of the refused badges below may change
                    // this count.
                    int before = TransactionDbWrapper.GetAllBy(string.Empty).Count;
                    // ACTIVE_PRESENCE refuses A1C2, whose OkPres is false, and FFF0, which has no
                    // badge row at all.
                    TandA.Set(SectionDef.TANDA_MODE, ParamDef.BADGE_FILTER_MODE, BadgeFilterMode.ACTIVE_PRESENCE);
                    TandA.TypeBadge(host, "A1C2");
                    Assert.Equal("BADGE NOT ALLOWED", TandA.Notification(host));
                    // A refusal also beeps; EndsWith checks that the beep is the last line written
                    // to the device log.
                    Assert.EndsWith("Beep HR_2200Hz_250ms" + Environment.NewLine, DeviceLog());
                    TandA.TypeBadge(host, "FFF0");
                    Assert.Equal("BADGE NOT ALLOWED", TandA.Notification(host));
                    Assert.Equal(before, TransactionDbWrapper.GetAllBy(string.Empty).Count);

                    // Under ACTIVE_WHITELIST even A1C1 is refused, until it is inserted in the
                    // white list and read again.
                    TandA.Set(SectionDef.TANDA_MODE, ParamDef.BADGE_FILTER_MODE, BadgeFilterMode.ACTIVE_WHITELIST);
                    TandA.TypeBadge(host, "A1C1");
                    Assert.Equal("BADGE NOT ALLOWED", TandA.Notification(host));
                    WhiteListedBadgeDbWrapper.Insert(new[] { new WhiteListedBadge { IdTicket = "A1C1", IdSubcomp = "1", IdSubject = "7" } }, true);
                    TandA.TypeBadge(host, "A1C1");
                    Assert.StartsWith("Mario Bianchi", TandA.Notification(host));

                    // NO_FILTER accepts FFF0 without a badge row, and with no subject to name the
                    // notification starts with the badge code.
                    TandA.Set(SectionDef.TANDA_MODE, ParamDef.BADGE_FILTER_MODE, BadgeFilterMode.NO_FILTER);
                    TandA.TypeBadge(host, "FFF0");
                    Assert.StartsWith("FFF0\nRegistered", TandA.Notification(host));
                }
                finally
                {
                    // Runs even when an assertion fails, because the other tests expect unfiltered
                    // badges and an empty white list.
                    TandA.Set(SectionDef.TANDA_MODE, ParamDef.BADGE_FILTER_MODE, BadgeFilterMode.NO_FILTER);
                    WhiteListedBadgeDbWrapper.DeleteAll();
                }
            }
        }

        [Fact]
        public void SameBadgeWithinTheSpanIsRejectedOnce()
        {
            // Set before Open and put back to 0 in the finally block.
            TandA.Set(SectionDef.TANDA_MODE, ParamDef.BADGE_ALREADY_READ_SPAN, 30);
            using (WindowHost host = TandA.Open())
            {
                try
                {
                    TandA.TypeBadge(host, "D0D0");
                    TandA.TypeBadge(host, "D0D0");
                    Assert.StartsWith("D0D0\nRegistered", TandA.Notification(host));
                    // Cleared by hand so the next assertion can tell a new message from text left
                    // by the earlier reads.
                    TandA.Control<ZTControlText>(host, "lblNotifications").Text = string.Empty;
                    TandA.TypeBadge(host, "D0D0");
                    Assert.Equal("BADGE ALREADY READ", TandA.Notification(host));
                    // Three reads of D0D0 within the span leave exactly one transaction.
                    Assert.Single(TransactionDbWrapper.GetAllBy("IDTICKET = 'D0D0'"));
                    // The span kept for D0D0 does not hold back a different badge.
                    TandA.TypeBadge(host, "A1C1");
                    Assert.StartsWith("Mario Bianchi", TandA.Notification(host));
                }
                finally
                {
                    TandA.Set(SectionDef.TANDA_MODE, ParamDef.BADGE_ALREADY_READ_SPAN, 0);
                }
            }
        }

        [Fact]
        public void ChosenReasonGoesWithTheNextStampOnly()
        {
            // With reasons in the table, btnReasons is visible on the idle screen; the finally
            // block deletes them again.
            ReasonsDbWrapper.Insert(new[] { new Reason { CodReason = "MA", DsReason = "Medical" }, new Reason { CodReason = "TR", DsReason = "Travel" } }, true);
            try
            {
                using (WindowHost host = TandA.Open())
                {
                    Assert.True(TandA.Control<ZTControlText>(host, "btnReasons").Visible);
                    TandA.Click(host, "btnReasons");
                    TandAReasonsUI reasons = Assert.IsType<TandAReasonsUI>(host.Current);
                    Reason travel = ReasonsDbWrapper.GetById("TR");
                    // The list's item handler is private, so it is invoked by reflection with the
                    // Travel reason wrapped as a list click would pass it.
                    typeof(TandAReasonsUI).GetMethod("reasonsScrollableList_ItemClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(reasons, new object[] { null, new DataObjectEventArgs(travel) });
                    // Choosing a reason returns to the idle screen, which prompts for a badge
                    // under the reason's description.
                    Assert.IsType<TandAMainUI>(host.Current);
                    Assert.Equal("Travel\nPlease read your badge", TandA.Notification(host));

                    TandA.TypeBadge(host, "A1C1");
                    // The stamp's notification ends with the reason description, and its
                    // transaction carries the code TR.
                    Assert.EndsWith("\nTravel", TandA.Notification(host));
                    Assert.Equal("TR", TransactionDbWrapper.GetAllBy("IDTICKET = 'A1C1'").Last().CodReason);
                    TandA.TypeBadge(host, "A1C1");
                    // The next stamp, made without a new choice, has an empty reason code, so a
                    // choice applies to one stamp only.
                    Assert.Equal(string.Empty, TransactionDbWrapper.GetAllBy("IDTICKET = 'A1C1'").Last().CodReason);
                }
            }
            finally
            {
                ReasonsDbWrapper.DeleteAll();
            }
        }

        [Fact]
        public void ReviewListsTheBadgesStampsByDayWithReasonAndDirection()
        {
            ReasonsDbWrapper.Insert(new[] { new Reason { CodReason = "MA", DsReason = "Medical" } }, true);
            try
            {
                // Three stamps on two days are inserted directly rather than typed, so the review
                // shows fixed times.
                TransactionDbWrapper.Insert(new Transaction { IdTicket = "B0B0", CodReason = "MA", Direction = Direction.In, TimeStamp = new DateTime(2024, 3, 5, 8, 2, 0) });
                TransactionDbWrapper.Insert(new Transaction { IdTicket = "B0B0", CodReason = string.Empty, Direction = Direction.Out, TimeStamp = new DateTime(2024, 3, 5, 17, 30, 0) });
                TransactionDbWrapper.Insert(new Transaction { IdTicket = "B0B0", CodReason = string.Empty, Direction = Direction.In, TimeStamp = new DateTime(2024, 3, 6, 9, 0, 0) });
                using (WindowHost host = TandA.Open())
                {
                    // btnLeft puts the idle screen in review mode, where the next badge opens its
                    // stamps instead of being stamped.
                    TandA.Click(host, "btnLeft");
                    Assert.Equal("Please read your badge", TandA.Notification(host));
                    TandA.TypeBadge(host, "B0B0");
                    Assert.IsType<TandAReviewStampsUI>(host.Current);
                    ZTScrollableList list = TandA.Control<ZTScrollableList>(host, "stampsScrollableList");
                    // Texts walks each row's controls depth first, and empty texts are dropped
                    // before the comparison.
                    List<string> rows = list.Controls.OfType<System.Windows.Forms.Control>().SelectMany(Texts).ToList();
                    // The later day comes first, and within a day the later stamp comes first; the
                    // 08:02 stamp is preceded by its reason description, Medical for code MA.
                    Assert.Equal(new[] { "06 March 2024", "09:00", "05 March 2024", "17:30", "Medical", "08:02" }, rows.Where(t => t.Length > 0).ToArray());
                }
            }
            finally
            {
                ReasonsDbWrapper.DeleteAll();
            }
        }

        /// <summary>
        /// Recursive: yields a control's own text only when it is a ZTControlText, reading null as
        /// empty, then the texts of its children in Controls order.
        /// </summary>
        private static IEnumerable<string> Texts(System.Windows.Forms.Control c)
        {
            if (c is ZTControlText)
                yield return c.Text ?? string.Empty;
            foreach (System.Windows.Forms.Control child in c.Controls)
                foreach (string t in Texts(child))
                    yield return t;
        }

        [Fact]
        public void BadgeWithUnreadNotificationsOpensTheStampDetailUntilItsTimeout()
        {
            PortalStandIn.Reset();
            // The reply reports 3 pending notifications for subject 7 in subcompany 1, which owns
            // A1C1.
            PortalStandIn.Reply("ZTTransactions", "ztt_notifications", new { Status = "OK", Data = new[] { new { IdSubcomp = "1", IdSubject = "7", Number = 3 } } });
            // Entitles the external reader, which keyboard badges count as (the relay and printer
            // tests rely on this too), and sets the window timeout to 1.
            TandA.Set(SectionDef.PRINTER_VENICE_BADGE_PRINTER, ParamDef.PRINTER_VENICE_SOURCE_READERS_ENTITLED, SectionDef.BADGE_READER_EXT);
            TandA.Set(SectionDef.TandA, ParamDef.TandATimeoutWindow, 1);
            try
            {
                using (WindowHost host = TandA.Open())
                {
                    // The notifychanged message makes the program query the portal again; Until
                    // waits for the count of 3 to reach the subject and badge view.
                    MessagesTable.EnqueueMessage(Message.AutoPosted("notifychanged"));
                    Assert.True(TandA.Until(() => SubjectsBadgesViewDBWrapper.GetOneByIdTicket("A1C1").PendingNotifyNumber == 3));
                    TandA.TypeBadge(host, "A1C1");
                    Assert.IsType<TandAStampOkUI>(host.Current);
                    // A timeout setting of 1 becomes a Timeout of 1000 on the detail window.
                    Assert.Equal(1000, host.Current.Timeout);
                    host.Current.Show();
                    Assert.Equal("Welcome!", TandA.Control<ZTControlText>(host, "lblMsg1").Text);
                    Assert.Equal("Mario Bianchi", TandA.Control<ZTControlText>(host, "lblMsg2").Text);
                    Assert.StartsWith("Entry ", TandA.Control<ZTControlText>(host, "lblMsg4").Text);
                    // lblMsg9 shows the count from the portal reply, and lblMsg10 labels it.
                    Assert.Equal("3", TandA.Control<ZTControlText>(host, "lblMsg9").Text);
                    Assert.Equal("Unread notifications", TandA.Control<ZTControlText>(host, "lblMsg10").Text);
                    // With a Timeout of 1000 the detail window closes by itself; up to 5 seconds
                    // are allowed for the idle screen to come back.
                    Assert.True(TandA.Until(() => host.Current is TandAMainUI, 5));
                }
            }
            finally
            {
                // Restores both settings and removes the stored pending notifications.
                TandA.Set(SectionDef.PRINTER_VENICE_BADGE_PRINTER, ParamDef.PRINTER_VENICE_SOURCE_READERS_ENTITLED, string.Empty);
                TandA.Set(SectionDef.TandA, ParamDef.TandATimeoutWindow, 5);
                PendingNotificationsDbWrapper.DeleteAll();
            }
        }

        [Fact]
        public void SubjectSearchListsMatchesAndReplaysTheChosenBadge()
        {
            // The static flag is saved so that the finally block can restore it.
            bool dedicated = AppsLoader.IsDedicatedHM3reservation;
            AppsLoader.IsDedicatedHM3reservation = true;
            TandA.Set(SectionDef.GENERIC_FUNCTIONS, ParamDef.ENA_NOTIFY_HR_TAG, true);
            try
            {
                using (WindowHost host = TandA.Open())
                {
                    // With both the flag and the setting on, a click on the notification label
                    // opens the subject search.
                    TandA.Click(host, "lblNotifications");
                    Assert.IsType<FindSubjectUI>(host.Current);
                    System.Windows.Forms.TextBox box = TandA.Control<System.Windows.Forms.TextBox>(host, "txtBoxDataEnter");
                    System.Windows.Forms.DataGrid grid = TandA.Control<System.Windows.Forms.DataGrid>(host, "dgSubject");
                    // Two characters leave the grid without a data source, while three fill it
                    // with a table.
                    box.Text = "ve";
                    Assert.Null(grid.DataSource);
                    box.Text = "ver";
                    System.Data.DataTable table = (System.Data.DataTable)grid.DataSource;
                    // The row is found by its whole content (badge, surname, name, badge) rather
                    // than by position, so other matches in the list do not matter.
                    int row = table.Rows.Cast<System.Data.DataRow>().ToList().FindIndex(r => r.ItemArray.SequenceEqual(new object[] { "A1C2", "Verdi", "Lucia", "A1C2" }));
                    Assert.True(row >= 0);
                    // Selecting the row and clicking the grid hands A1C2 to the idle screen as a
                    // read, and the notification then shows Lucia Verdi.
                    grid.CurrentCell = new System.Windows.Forms.DataGridCell(row, 0);
                    TandA.Click(host, "dgSubject");
                    Assert.IsType<TandAMainUI>(host.Current);
                    Assert.True(TandA.Until(() => TandA.Notification(host).StartsWith("Lucia Verdi"), 3));
                }
            }
            finally
            {
                AppsLoader.IsDedicatedHM3reservation = dedicated;
                TandA.Set(SectionDef.GENERIC_FUNCTIONS, ParamDef.ENA_NOTIFY_HR_TAG, false);
            }
        }

        [Fact]
        public void DownloadedAlarmsBecomeRelayJobsOnTheirDaysAndHolidays()
        {
            PortalStandIn.Reset();
            // One holiday, and one alarm at 12:30 with duration 4 on relay 1, active on Mondays
            // and on holidays.
            PortalStandIn.Reply("ZTTransactions", "ztt_holidays", new { Status = "OK", Data = new[] { new { DayOfYear = "1225", Year = 2030 } } });
            PortalStandIn.Reply("ZTTransactions", "ztt_alarms", new { Status = "OK", Data = new[] { new { ActivationTime = "12:30", Duration = 4, Relay = 1, Monday = true, Holiday = true } } });
            // The crontab's private job list is read directly and locked while it is inspected,
            // since the code that fills it can run during Until.
            List<Cronjob> jobs = Terminal.Private<List<Cronjob>>(typeof(Crontab), "jobs");
            MessagesTable.EnqueueMessage(Message.AutoPosted("holidayschanged"));
            MessagesTable.EnqueueMessage(Message.AutoPosted("alarmschanged"));
            try
            {
                Assert.True(TandA.Until(() => { lock (jobs) return jobs.Any(j => j.JobType == JobType.ALARMS_CLOSE_RELAY); }));
                Cronjob alarm;
                lock (jobs)
                    alarm = jobs.Single(j => j.JobType == JobType.ALARMS_CLOSE_RELAY);
                // The Monday before the holiday matches at 12:30, the Tuesday after it does not,
                // and the holiday matches even though it falls on a Wednesday.
                Assert.True(alarm.Matches(new DateTime(2030, 12, 23, 12, 30, 0)));
                Assert.False(alarm.Matches(new DateTime(2030, 12, 24, 12, 30, 0)));
                Assert.True(alarm.Matches(new DateTime(2030, 12, 25, 12, 30, 0)));
                // One minute later on the same Monday does not match, so matching is to the
                // minute.
                Assert.False(alarm.Matches(new DateTime(2030, 12, 23, 12, 31, 0)));
                alarm.Run();
                // Running the job closes relay 1 for 4000 ms, which is the alarm's duration of 4
                // times 1000.
                Assert.EndsWith("relay 1 closed for 4000 ms" + Environment.NewLine, DeviceLog());
            }
            finally
            {
                // Clears the alarms and reloads the crontab so the alarm job does not remain for
                // later tests.
                AlarmsDbWrapper.DeleteAll();
                AlarmsDbWrapper.LoadAlarmsInCrontab();
            }
        }
        [Fact]
        public void LocalReaderBadgeStampsWithTheReadersDirection()
        {
            // A magnetic reader with a ticket length of 4 and AlwaysOUT direction; after loading,
            // reader 1 must map to the BSP badge reader.
            TandA.Set(SectionDef.INTERNALREADER, ParamDef.BadgeTechnology, Technology.Magnetic);
            TandA.Set(SectionDef.INTERNALREADER, ParamDef.BadgeIDTicket_Length, 4);
            TandA.Set(SectionDef.INTERNALREADER, ParamDef.BadgeDirectional, DirectionalMode.AlwaysOUT);
            try
            {
                BadgeReaders.LoadBadgeReaders();
                Assert.Equal(CommonUtilities.BSP.READER_ID.BADGE, BadgeReaders.GetReader(CommonUtilities.BSP.READER_ID.READER_ID_1).BspReaderID);
                using (WindowHost host = TandA.Open())
                {
                    // With a ticket length of 4, this read yields the badge A1C1, as the
                    // transaction lookup below confirms.
                    CommonUtilities.BSP.BspReaders.PushRead(CommonUtilities.BSP.READER_ID.BADGE, "A1C1 77", 1);
                    // The readers' tick is invoked directly instead of waiting for the timer.
                    typeof(BadgeReaders).GetMethod("tmr_Tick", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { null, EventArgs.Empty });
                    // AlwaysOUT makes the stamp an exit, stored as Direction.Out.
                    Assert.StartsWith("Mario Bianchi\nRegistered Exit", TandA.Notification(host));
                    Assert.Equal(Direction.Out, TransactionDbWrapper.GetAllBy("IDTICKET = 'A1C1'").Last().Direction);
                }
            }
            finally
            {
                // Undefined technology and a reload take the local reader out again for the other
                // tests.
                TandA.Set(SectionDef.INTERNALREADER, ParamDef.BadgeTechnology, Technology.Undefined);
                BadgeReaders.LoadBadgeReaders();
            }
        }

        [Fact]
        public void LiteEngineQueueStampsItsBadgesAndShowsItsTextsAndReadErrors()
        {
            Terminal.Start();
            // The flag is set before LoadBadgeReaders so that the loaded readers include the
            // engine queue; the finally block clears it and reloads.
            AppsLoader.OkLiteEngine = true;
            try
            {
                BadgeReaders.LoadBadgeReaders();
                using (WindowHost host = TandA.Open())
                {
                    // FromQueue writes the message and ticks the readers once, so its result can
                    // be asserted straight away.
                    TandA.FromQueue("LITE_EVENT_QUEUE", "T|A1C1|1|20|A1C1|0|0|0");
                    Assert.StartsWith("Mario Bianchi\nRegistered Entry", TandA.Notification(host));
                    Assert.Equal(Direction.In, TransactionDbWrapper.GetAllBy("IDTICKET = 'A1C1'").Last().Direction);
                    // This message only puts its text in the notification.
                    TandA.FromQueue("LITE_EVENT_QUEUE", "M|20|Door left open|0");
                    Assert.Equal("Door left open", TandA.Notification(host));
                    int refused = TransactionDbWrapper.GetAllBy("IDTICKET = 'A1C2'").Count;
                    // Differs from an accepted read only in its last field; it is refused with
                    // WrongBadgeValue and adds no A1C2 transaction.
                    TandA.FromQueue("LITE_EVENT_QUEUE", "T|A1C2|1|20|A1C2|0|0|3");
                    Assert.Equal("WrongBadgeValue", TandA.Notification(host));
                    Assert.Equal(refused, TransactionDbWrapper.GetAllBy("IDTICKET = 'A1C2'").Count);
                }
            }
            finally
            {
                // Devices are closed before the flag is cleared and the readers are reloaded.
                BadgeReaders.CloseDevices();
                AppsLoader.OkLiteEngine = false;
                BadgeReaders.LoadBadgeReaders();
            }
        }

        [Fact]
        public void RemoteReaderBadgeStampsAndIsAnsweredAndAnUnknownReaderIsStoredDisabled()
        {
            Terminal.Start();
            AppsLoader.OkRemoteReaders = true;
            // The reader is stored with its dashed address, while its queues are named with the
            // same address without separators.
            RemoteReadersDBWrapper.Insert(new RemoteReader("00-11-22-33-44-55") { Mode = RemoteReaderMode.Synchronous, Enabled = true });
            try
            {
                BadgeReaders.LoadBadgeReaders();
                using (WindowHost host = TandA.Open())
                {
                    // The stamp keeps the time sent by the reader, as both the notification and
                    // the stored timestamp show.
                    TandA.FromQueue("XONE_BADGE_READ_001122334455", "0;20240131,083000,1,,A1C1,00,0,1,");
                    Assert.Equal("Mario Bianchi\nRegistered Entry 08:30", TandA.Notification(host));
                    Assert.Contains(TransactionDbWrapper.GetAllBy("IDTICKET = 'A1C1'"), t => t.TimeStamp == new DateTime(2024, 1, 31, 8, 30, 0));
                    ZTUtilities.Queues.MessageQueue answers = new ZTUtilities.Queues.MessageQueue("XONE_ONLINE_ANSWER_001122334455", ZTUtilities.Queues.MessageQueueAccess.Read);
                    answers.Create(10, 1024);
                    // The answer for the reader is read from its own answer queue, waiting up to
                    // 1000.
                    Assert.True(answers.Read(1000, out string answer));
                    Assert.Equal("1,10;5;Mario Bianchi|Registered Entry 08:30", answer);

                    ZTUtilities.Queues.MessageQueue unknown = new ZTUtilities.Queues.MessageQueue("XONE_UNKNOWN_READERS", ZTUtilities.Queues.MessageQueueAccess.Write);
                    unknown.Create(10, 1024);
                    unknown.Write(1000, "AA-BB-CC-DD-EE-FF");
                    // An address written to the unknown-readers queue is stored without dashes and
                    // disabled; Until is used because no reader tick is invoked for this queue.
                    Assert.True(TandA.Until(() => RemoteReadersDBWrapper.GetOneRemoteReader("MAC_ADDRESS = 'AABBCCDDEEFF'") != null));
                    Assert.False(RemoteReadersDBWrapper.GetOneRemoteReader("MAC_ADDRESS = 'AABBCCDDEEFF'").Enabled);
                }
            }
            finally
            {
                BadgeReaders.CloseDevices();
                AppsLoader.OkRemoteReaders = false;
                // Remote readers are removed with plain SQL before the reload.
                SQLiteDBManager.SQLiteDatabase.ExecuteNonQuery("DELETE FROM REMOTE_READERS");
                BadgeReaders.LoadBadgeReaders();
            }
        }

        [Fact]
        public void TwoBadgesOnOneEngineOrRemoteReaderWithinTheSpanAreBothStamped()
        {
            // This is the same span of 30 that rejects a repeated keyboard badge; here A1C2 is
            // read once by the engine and once by the remote reader, and both reads are stored.
            TandA.Set(SectionDef.TANDA_MODE, ParamDef.BADGE_ALREADY_READ_SPAN, 30);
            AppsLoader.OkLiteEngine = true;
            AppsLoader.OkRemoteReaders = true;
            RemoteReadersDBWrapper.Insert(new RemoteReader("00-11-22-33-44-66") { Mode = RemoteReaderMode.Synchronous, Enabled = true });
            try
            {
                BadgeReaders.LoadBadgeReaders();
                using (WindowHost host = TandA.Open())
                {
                    int before = TransactionDbWrapper.GetAllBy("IDTICKET = 'A1C2'").Count;
                    TandA.FromQueue("LITE_EVENT_QUEUE", "T|A1C1|1|20|Door|0|0|0");
                    TandA.FromQueue("LITE_EVENT_QUEUE", "T|A1C2|1|20|Door|0|0|0");
                    TandA.FromQueue("XONE_BADGE_READ_001122334466", "0;20240131,083000,1,,A1C1,00,0,1,");
                    TandA.FromQueue("XONE_BADGE_READ_001122334466", "0;20240131,083010,1,,A1C2,00,0,1,");
                    Assert.Equal(before + 2, TransactionDbWrapper.GetAllBy("IDTICKET = 'A1C2'").Count);
                }
            }
            finally
            {
                BadgeReaders.CloseDevices();
                AppsLoader.OkLiteEngine = false;
                AppsLoader.OkRemoteReaders = false;
                SQLiteDBManager.SQLiteDatabase.ExecuteNonQuery("DELETE FROM REMOTE_READERS");
                // The answer queue created for this reader is deleted from disk together with its
                // folder.
                Directory.Delete("/Flash Disk/Queues/XONE_ONLINE_ANSWER_001122334466", true);
                BadgeReaders.LoadBadgeReaders();
                TandA.Set(SectionDef.TANDA_MODE, ParamDef.BADGE_ALREADY_READ_SPAN, 0);
            }
        }

        [Fact]
        public void StampClosesTheRelaysConfiguredForItsReaderAndDirection()
        {
            // Relay 1 is entitled for entries and relay 2 for exits on the external reader that
            // keyboard badges use; each ACTIVE_RELAY value appears as the closing time in the log.
            TandA.Set(SectionDef.RELAY_CLOSE_1, ParamDef.ACTIVE_RELAY, 3000);
            TandA.Set(SectionDef.RELAY_CLOSE_1, ParamDef.READERS_ENTITLED_ENTERING, SectionDef.BADGE_READER_EXT);
            TandA.Set(SectionDef.RELAY_CLOSE_2, ParamDef.ACTIVE_RELAY, 2000);
            TandA.Set(SectionDef.RELAY_CLOSE_2, ParamDef.READERS_ENTITLED_EXITING, SectionDef.BADGE_READER_EXT);
            try
            {
                using (WindowHost host = TandA.Open())
                {
                    // Only log text written after this offset is checked, so lines from earlier
                    // tests do not count.
                    int seen = DeviceLog().Length;
                    TandA.TypeBadge(host, "A1C1");
                    Assert.Contains(" relay 1 closed for 3000 ms" + Environment.NewLine, DeviceLog().Substring(seen));
                    // An entry closes relay 1 only, and the exit below closes relay 2 only.
                    Assert.DoesNotContain("relay 2", DeviceLog().Substring(seen));
                    seen = DeviceLog().Length;
                    TandA.TypeBadge(host, "A1C1", true);
                    Assert.Contains(" relay 2 closed for 2000 ms" + Environment.NewLine, DeviceLog().Substring(seen));
                    Assert.DoesNotContain("relay 1", DeviceLog().Substring(seen));
                }
            }
            finally
            {
                TandA.Set(SectionDef.RELAY_CLOSE_1, ParamDef.READERS_ENTITLED_ENTERING, string.Empty);
                TandA.Set(SectionDef.RELAY_CLOSE_2, ParamDef.READERS_ENTITLED_EXITING, string.Empty);
            }
        }

        [Fact]
        public void StampFromAnEntitledReaderPrintsTheTicket()
        {
            Terminal.Start();
            // The printed ticket is compared whole against the output of this template.
            File.WriteAllText("/Flash Disk/IxmeTia/TandATicket.txt", "%n %s %c %r");
            TandA.Set(SectionDef.TANDAPRINT, ParamDef.TANDAPRINT_MD5, "/Flash Disk/IxmeTia/TandATicket.txt");
            TandA.Set(SectionDef.Core, ParamDef.SerialPrinter, Port.COM3);
            TandA.Set(SectionDef.TANDA_TICKET_PRINTER, ParamDef.TICKET_PRINTER_READERS_ENTITLED, SectionDef.BADGE_READER_EXT);
            // The output file for COM3 is deleted first so that ReadAllText sees only this stamp's
            // ticket.
            string ticket = CommonUtilities.SerialPrinter.GetOutputFile(Port.COM3);
            File.Delete(ticket);
            try
            {
                using (WindowHost host = TandA.Open())
                {
                    TandA.TypeBadge(host, "A1C1");
                    Assert.Equal("Mario Bianchi A1C1 " + Environment.NewLine, File.ReadAllText(ticket));
                }
            }
            finally
            {
                TandA.Set(SectionDef.TANDA_TICKET_PRINTER, ParamDef.TICKET_PRINTER_READERS_ENTITLED, string.Empty);
                TandA.Set(SectionDef.Core, ParamDef.SerialPrinter, Port.None);
            }
        }

        [Fact]
        public void ConnectionIconFollowsThePortalStatus()
        {
            using (WindowHost host = TandA.Open())
            {
                // The status is set directly and the clock tick is invoked so the icon reflects it
                // at once.
                ZTControl icon = TandA.Control<ZTControl>(host, "btnHeaderDx2");
                ZTTransactions.Classes.ZTotemConnectionStatus.Status = ConnectionStatus.offline;
                TandA.Clock(host);
                Assert.True(icon.Visible);
                Assert.Equal(ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ZHA22_WIDGET_OFFLINE, icon.Image);
                ZTTransactions.Classes.ZTotemConnectionStatus.Status = ConnectionStatus.ANOMALY_ZTOTEM_COMMUNICATION_MAINTENANCE;
                TandA.Clock(host);
                Assert.Equal(ZTGraphicLib.GraphicsObjects.ZTStoredImage.IMG_ANOMALIA_ANOMALIA_MANUT_21, icon.Image);
                ZTTransactions.Classes.ZTotemConnectionStatus.Status = ConnectionStatus.online;
                TandA.Clock(host);
                // When online, the icon is hidden.
                Assert.False(icon.Visible);
            }
        }

        [Fact]
        public void RestingStateIsRegistrationOnlyWhenAttendanceUsesThePortal()
        {
            Terminal.Start();
            bool tanda = AppsLoader.OkTandA;
            try
            {
                // With OkTandA false the idle screen prompts for a badge and hides btnHeaderSx;
                // with it true the notification is empty and the button is shown. Both Opens reuse
                // the shared form.
                AppsLoader.OkTandA = false;
                using (WindowHost host = TandA.Open())
                {
                    Assert.Equal("Please read your badge", TandA.Notification(host));
                    Assert.False(TandA.Control<ZTControl>(host, "btnHeaderSx").Visible);
                }
                AppsLoader.OkTandA = true;
                using (WindowHost host = TandA.Open())
                {
                    Assert.Equal(string.Empty, TandA.Notification(host));
                    Assert.True(TandA.Control<ZTControl>(host, "btnHeaderSx").Visible);
                }
            }
            finally
            {
                AppsLoader.OkTandA = tanda;
            }
        }

        [Fact]
        public void ReviewFallsBackToTheRestingStateAfterTimeoutRup()
        {
            // With TIMEOUT_RUP at 1, the review prompt clears within the 4 seconds allowed, after
            // which a badge is stamped instead of opening the review.
            TandA.Set(SectionDef.TANDA_MODE, ParamDef.TIMEOUT_RUP, 1);
            try
            {
                using (WindowHost host = TandA.Open())
                {
                    TandA.Click(host, "btnLeft");
                    Assert.Equal("Please read your badge", TandA.Notification(host));
                    Assert.True(TandA.Until(() => TandA.Notification(host) == string.Empty, 4));
                    TandA.TypeBadge(host, "A1C1");
                    Assert.IsType<TandAMainUI>(host.Current);
                    Assert.StartsWith("Mario Bianchi\nRegistered", TandA.Notification(host));
                }
            }
            finally
            {
                TandA.Set(SectionDef.TANDA_MODE, ParamDef.TIMEOUT_RUP, 5);
            }
        }
    }
}
