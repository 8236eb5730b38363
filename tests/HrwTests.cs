/*
 * Drives the HR self-service screens (counters, anomaly calendar, monthly time card, justification
 * flow and personal requests) through a WindowHost, with PortalStandIn answering each named portal
 * call with a canned object and recording the arguments of every call made. Each fact calls
 * PortalStandIn.Reset, registers the replies it needs, opens a window, and then walks it by
 * tapping private controls and list rows found by name with the statically imported HrSelfService
 * helpers. Assertions check the texts shown, the window that is current after each step, and the
 * argument lists and call counts PortalStandIn kept, so a screen that fetches again or skips a
 * fetch shows up as a wrong count. Dates are built relative to the current month, so the replies
 * fall in the month the screens open on.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CommonUtilities;
using CommonUtilities.Localization;
using IxmeTia.Applications.HRW;
using IxmeTia.Interfaces.HRW.Classes;
using ZTConfiguration;
using ZTGraphicLib.Controls;
using Xunit;
using static IxmeTia.Tests.HrSelfService;

namespace IxmeTia.Tests
{
    /// <summary>
    /// The class keeps no state of its own; every fact resets PortalStandIn and registers its own
    /// replies, so no fact depends on the calls or replies of another.
    /// </summary>
    public class HrwTests
    {
        /// <summary>
        /// Month text for the month offset months away from the current one (0 is this month, -1
        /// the one before, -2 two back), written the way the totalizer replies carry their month,
        /// so the counters screen finds its rows on any run date.
        /// </summary>
        private static string Month(int offset)
        {
            return YearMonth.Current.AddMonths(offset).ToString("YYYY-MM");
        }

        [Fact]
        public void CountersShowTheMonthAndARowOpensItsHistory()
        {
            PortalStandIn.Reset();
            // Two counters for the current month and one Overtime entry for the previous month;
            // only the two current ones may appear as rows, in reply order.
            PortalStandIn.Reply("HRWMobile", "hfws_ftotalizers", new
            {
                status = "OK",
                totalizers = new[]
                {
                    new { month = Month(0), desc = "Overtime", formattedValue = "10:30", value = 10.5, unit = "h" },
                    new { month = Month(0), desc = "Holidays", formattedValue = "3", value = 3.0, unit = "d" },
                    new { month = Month(-1), desc = "Overtime", formattedValue = "8:00", value = 8.0, unit = "h" },
                },
            });
            using (WindowHost host = new WindowHost())
            {
                // Open shows the window for the module and returns whether it opened; the rows are
                // read straight after, so the totalizers must already be loaded when it returns.
                Assert.True(Open(host, typeof(HRWCountersUI), GenericModuleID.Totalizers));
                var rows = Rows(host.Current, "countersScrollableList");
                Assert.Equal(new[] { "Overtime", "Holidays" }, rows.Select(r => ((Totalizer)r.DataObject).Description));
                // Tapping the first row replaces the counters screen with the history screen of
                // that counter.
                Click(rows[0]);
                Assert.IsType<HRWCountersHistoryUI>(host.Current);
            }
        }

        /// <summary>
        /// Date text yyyy-MM-dd of the 1-based day of the current month: Day(1) is FirstDay itself
        /// and Day(3) is FirstDay plus two days.
        /// </summary>
        private static string Day(int day)
        {
            return YearMonth.Current.FirstDay.AddDays(day - 1).ToString("yyyy-MM-dd");
        }

        /// <summary>A tap on a day of the calendar control, at the middle of its cell.</summary>
        private static void TapDay(ZTCalendar calendar, int day)
        {
            // Column of the first day in a week that starts on Monday: DayOfWeek counts Sunday as
            // 0, so adding 6 modulo 7 makes Monday 0 and Sunday 6; a month starting on Wednesday
            // (3) gives (3 + 6) % 7 = 2.
            int offset = ((int)calendar.CurrentYearMonth.FirstDay.DayOfWeek + 6) % 7;
            // Cells run row by row from the top left; with offset 2, day 3 is cell 4, that is
            // column 4 of row 0, and day 10 is cell 11, column 4 of row 1.
            int cell = offset + day - 1;
            // The grid is seven columns by six rows; a 350 by 240 calendar gives cells 50 by 40,
            // so cell 4 is tapped at x = 4 * 50 + 25 = 225 and y = 0 * 40 + 20 = 20.
            int width = calendar.Width / 7, height = calendar.Height / 6;
            // OnMouseClick is protected on Control, so it is found by reflection and invoked with
            // a left button click at the cell centre, the way the calendar receives a real tap.
            typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(calendar, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell % 7 * width + width / 2, cell / 7 * height + height / 2, 0) });
        }

        /// <summary>
        /// Three anomalies: A1 and A2 on day 3 and A3 on day 10. Only A1 has real times (08:00 to
        /// 17:00) and its postnot set to S; the justification tests rely on those values.
        /// </summary>
        private static object AnomaliesReply()
        {
            return new
            {
                anomalies = new[]
                {
                    new { idanomaly = "A1", date = Day(3), type = "Missing exit", timestart = "08:00", timeend = "17:00", prenot = "N", postnot = "S" },
                    new { idanomaly = "A2", date = Day(3), type = "Late entry", timestart = "00:00", timeend = "00:00", prenot = "N", postnot = "N" },
                    new { idanomaly = "A3", date = Day(10), type = "Absence", timestart = "00:00", timeend = "00:00", prenot = "N", postnot = "N" },
                },
            };
        }

        [Fact]
        public void CalendarMarksAnomalyDaysAndADayListsItsAnomalies()
        {
            PortalStandIn.Reset();
            PortalStandIn.Reply("HRWMobile", "hfws_fgetanomalies", AnomaliesReply());
            using (WindowHost host = new WindowHost())
            {
                Assert.True(Open(host, typeof(HRWCalendarUI), GenericModuleID.Anomalies));
                ZTCalendar calendar = Get<ZTCalendar>(host.Current, "ztCalendar");
                // Days 3 and 10 carry anomalies, so the marked days are FirstDay plus 2 and plus
                // 9; the two anomalies of day 3 mark it only once, since markedDays is a set, and
                // the set is sorted before comparing.
                Assert.Equal(new[] { YearMonth.Current.FirstDay.AddDays(2), YearMonth.Current.FirstDay.AddDays(9) },
                    Get<System.Collections.Generic.HashSet<DateTime>>(calendar, "markedDays").OrderBy(d => d));
                // The anomalies are fetched once, and the first argument of that call is the text
                // of the current YearMonth.
                Assert.Equal(YearMonth.Current.ToString(), PortalStandIn.Calls("hfws_fgetanomalies").Single()[0]);

                // Tapping the marked day 3 opens the anomaly list for that day alone: A1 and A2,
                // not A3 of day 10.
                TapDay(calendar, 3);
                Assert.IsType<HRWAnomaliesUI>(host.Current);
                Assert.Equal(new[] { "A1", "A2" }, Rows(host.Current, "anomaliesScrollableList").Select(r => ((Anomaly)r.DataObject).IdAnomaly));

                // btnHeaderDx2 is the back button of these screens; the calendar comes back with
                // the anomalies it already holds, so the service still shows only the first call.
                Click(Get<Control>(host.Current, "btnHeaderDx2"));
                Assert.IsType<HRWCalendarUI>(host.Current);
                Assert.Single(PortalStandIn.Calls("hfws_fgetanomalies"));
            }
        }

        [Fact]
        public void JustificationsFetchedForAnotherMonthLeaveTheAnomaliesTaggedWithTheirOwn()
        {
            PortalStandIn.Reset();
            PortalStandIn.Reply("HRWMobile", "hfws_fgetanomalies", AnomaliesReply());
            PortalStandIn.Reply("HRWMobile", "hfws_fjustifications", JustificationsReply());
            // A null transaction makes GetAnomalies start a new one with the current month's
            // anomalies; its DataContent is then handed to the next two calls, which share it.
            HRWTransaction transaction = Anomaly.GetAnomalies(null, User().LoginData, YearMonth.Current).DataContent;
            // Justifications are fetched for the following month into the same transaction; this
            // must not tag the anomalies held for the current month with that month.
            Justification.GetJustifications(transaction, User().LoginData, YearMonth.Current.AddMonths(1));
            Anomaly.GetAnomalies(transaction, User().LoginData, YearMonth.Current.AddMonths(1));
            // Because the held anomalies still belong to the current month, asking for the
            // following month calls the service again: two anomaly calls in all.
            Assert.Equal(2, PortalStandIn.Calls("hfws_fgetanomalies").Count);
        }

        [Fact]
        public void MonthlyCardHasARowPerDayLineAndARowOpensTheDaysAnomalies()
        {
            PortalStandIn.Reset();
            PortalStandIn.Reply("HRWMobile", "hfws_fgettimecard", new
            {
                days = new object[]
                {
                    new
                    {
                        // Day 2 has five stamps, one justification and one anomaly; day 3 has
                        // nothing. The card shows four stamps per line, so day 2 takes two rows
                        // and day 3 one, three rows in all.
                        date = Day(2), status = "*", status_nv = "", shift = "T1",
                        requests = new { att = 1, app = 2, res = 0, can = 0 },
                        stamps = new[] { new { time = "08:01", direction = "E" }, new { time = "12:00", direction = "U" }, new { time = "13:00", direction = "E" }, new { time = "17:30", direction = "U" }, new { time = "18:00", direction = "E" } },
                        justifications = new[] { new { code = "FE", desc = "Holiday", formatted_value = "4:00", value = "4", unit = "h" } },
                        anomalies = new[] { new { idanomaly = "A9", type = "Missing exit", timestart = "18:00", timeend = "19:00", prenot = "N", postnot = "N" } },
                    },
                    new
                    {
                        date = Day(3), status = "", status_nv = "",
                        requests = new { att = 0, app = 0, res = 0, can = 0 },
                        stamps = new object[0], justifications = new object[0], anomalies = new object[0],
                    },
                },
            });
            using (WindowHost host = new FormWindowHost())
            {
                Assert.True(Open(host, typeof(HRWMonthlyCardUI), GenericModuleID.TEMPOSTIMBR));
                // The time card is asked for once, from the first to the last day of the current
                // month.
                Assert.Equal(new[] { Day(1), YearMonth.Current.LastDay.ToString("yyyy-MM-dd") }, PortalStandIn.Calls("hfws_fgettimecard").Single());
                var rows = Rows(host.Current, "monthlyCardScrollableList");
                Assert.Equal(3, rows.Count);
                // Each stamp time is followed by a space; the first four stamps of day 2 fill row
                // 0 and the fifth, 18:00, is alone on row 1.
                Assert.Equal("08:01 12:00 13:00 17:30 ", Get<ZTControlText>(rows[0], "lblStamps").Text);
                Assert.Equal("18:00 ", Get<ZTControlText>(rows[1], "lblStamps").Text);
                // Row 0 carries the day's anomaly: its mandatory mark is visible and the
                // description starts with the anomaly type, while the Holiday justification moves
                // to row 1 with its formatted value 4:00.
                Assert.True(Get<ZTControl>(rows[0], "mandatoryAnomaly").Visible);
                Assert.StartsWith("Missing exit", Get<ZTControlText>(rows[0], "lblJustificationDescription").Text);
                Assert.Equal("Holiday", Get<ZTControlText>(rows[1], "lblJustificationDescription").Text);
                // The one-line Holiday label must keep the height it has in a newly built
                // HRWMonthlyCardItem, so the row is not enlarged for it.
                Assert.Equal(Get<ZTControlText>(new HRWMonthlyCardItem(), "lblJustificationDescription").Height, Get<ZTControlText>(rows[1], "lblJustificationDescription").Height);
                Assert.Equal("4:00", Get<ZTControlText>(rows[1], "lblJustificationFormattedValue").Text);
                // The request number label shows "2" on the first line of day 2 and "1" on the
                // second.
                Assert.Equal(new[] { "2", "1" }, rows.Take(2).Select(r => Get<ZTControlText>(r, "lblRequestNumber").Text));

                // No anomaly reply was registered, so the single A9 row can only come from the
                // anomaly carried inside the time card reply.
                Click(rows[0]);
                Assert.IsType<HRWAnomaliesUI>(host.Current);
                Assert.Equal("A9", ((Anomaly)Rows(host.Current, "anomaliesScrollableList").Single().DataObject).IdAnomaly);
                Click(Get<Control>(host.Current, "btnHeaderDx2"));
                Assert.IsType<HRWMonthlyCardUI>(host.Current);

                // A month with no rows is shown empty under its own name.
                PortalStandIn.Reply("HRWMobile", "hfws_fgettimecard", new { days = new object[0] });
                // The reply just registered replaces the earlier one; the left arrow fetches the
                // previous month, finds no days and shows "There is nothing to show", answered
                // with OK.
                Assert.Equal(new[] { "There is nothing to show" }, Answering(DialogResult.OK, () => Click(host.Current, "leftArrowImage")));
                // Even with no rows the period label moves to the previous month, written by
                // GetLocalizedDateTime in its year-and-month form, and the list is empty.
                Assert.Equal(YearMonth.Current.AddMonths(-1).FirstDay.GetLocalizedDateTime(CommonUtilities.Localization.DateTimeFormat.YearMonth), Get<ZTControlText>(host.Current, "lblPeriod").Text);
                Assert.Empty(Rows(host.Current, "monthlyCardScrollableList"));
            }
        }

        /// <summary>
        /// Two justifications, listed in this order: PE with type 100 and an annotation written
        /// with &amp;quot; entities, and TM with type 900 and no annotation. Callers pick them by
        /// index, 0 for PE and 1 for TM.
        /// </summary>
        private static object JustificationsReply()
        {
            return new
            {
                justifications = new[]
                {
                    new { idcode = "PE", desc = "Permit", idtype = "100", annotation = "Up to 8 &quot;hours&quot;" },
                    new { idcode = "TM", desc = "Forgotten stamp", idtype = "900", annotation = "" },
                },
            };
        }

        /// <summary>From the calendar to the justification data of an anomaly of day 3.</summary>
        private static void OpenJustificationData(WindowHost host, string anomaly, int justification)
        {
            // Needs the anomaly and justification replies already registered; each step asserts
            // the window type, so a wrong turn fails at the step that took it.
            Assert.True(Open(host, typeof(HRWCalendarUI), GenericModuleID.Anomalies));
            TapDay(Get<ZTCalendar>(host.Current, "ztCalendar"), 3);
            // Tapping the chosen anomaly row of day 3 opens the justification list for it.
            Click(Rows(host.Current, "anomaliesScrollableList").Single(r => ((Anomaly)r.DataObject).IdAnomaly == anomaly));
            Assert.IsType<HRWJustificationListUI>(host.Current);
            Click(Rows(host.Current, "justificationsScrollableList")[justification]);
            Assert.IsType<HRWJustificationDataUI>(host.Current);
        }

        [Fact]
        public void AJustificationIsSentWithTheEnteredValuesAndReturnsToTheCalendar()
        {
            PortalStandIn.Reset();
            PortalStandIn.Reply("HRWMobile", "hfws_fgetanomalies", AnomaliesReply());
            PortalStandIn.Reply("HRWMobile", "hfws_fjustifications", JustificationsReply());
            PortalStandIn.Reply("HRWMobile", "hfws_fsendjustify", new { status = "OK" });
            using (WindowHost host = new WindowHost())
            {
                // A1 is the day-3 anomaly with times 08:00 to 17:00 and postnot S; it is justified
                // with PE, type 100.
                OpenJustificationData(host, "A1", 0);
                // The &quot; entities of the annotation are shown as plain quote marks.
                Assert.Equal("Up to 8 \"hours\"", Get<ZTControlText>(host.Current, "lblJustifyAnnotation").Text);
                ZTCustomComboBox types = Get<ZTCustomComboBox>(host.Current, "ztComboBoxTypes");
                // For type 100 and an anomaly with its post-notice set, only the two post-notice
                // types are offered, in this order.
                Assert.Equal(new[] { HRWTypeID.HRWtype_PostNot, HRWTypeID.HRWtype_PeriodHours_PostNot },
                    types.Items.Cast<HRWJustificationDataUI.HRWTypesComboStruct>().Select(t => t.TypeId).ToArray());
                var block = Get<IxmeTia.Applications.HRW.Anomalies.HRWPeriodDataBlock>(host.Current, "PeriodDataBlock");
                // The period start is filled in from the anomaly's timestart; only the end time is
                // changed, to 16:30.
                Assert.Equal(new TimeSpan(8, 0, 0), Get<IxmeTia.HostApplication.ZTTimeMaskedTextBox>(block, "dtpTimeStart").CurrentTime);
                Get<IxmeTia.HostApplication.ZTTimeMaskedTextBox>(block, "dtpTimeEnd").CurrentTime = new TimeSpan(16, 30, 0);
                Click(host.Current, "btnNext");

                Assert.IsType<HRWJustificationReasonUI>(host.Current);
                // The spaces around the reason are typed on purpose: the review screen shows it
                // trimmed.
                Get<ZTTextBox>(host.Current, "txtReasons").Text = "  Client visit ";
                Click(host.Current, "btnNext");

                Assert.IsType<HRWJustificationReviewUI>(host.Current);
                Assert.Equal("Client visit", Get<ZTControlText>(host.Current, "lblReason").Text);
                // Answering taps confirm, answers each message box with OK and returns the texts
                // shown, here only the success message.
                var messages = Answering(DialogResult.OK, () => Click(host.Current, "btnConfirm"));

                Assert.Equal(new[] { "The request was successfully sent!" }, messages);
                // Arguments of the send in order: justification code, start and end date (both day
                // 3), start and end time, "0", the trimmed reason, A1's prenot N and postnot S,
                // four False flags, and the anomaly id.
                Assert.Equal(new[] { "PE", Day(3), Day(3), "08:00", "16:30", "0", "Client visit", "N", "S", "False", "False", "False", "False", "A1" },
                    PortalStandIn.Calls("hfws_fsendjustify").Single());
                // A successful send ends the flow on the calendar again.
                Assert.IsType<HRWCalendarUI>(host.Current);
            }
        }

        [Fact]
        public void AnEventQuantityTakesACommaAsTheDecimalPointAndAnEmptyOneKeepsTheRecords()
        {
            // The period block is built on its own, without a window, and switched to the event
            // quantity type before it fills an entry.
            var block = new IxmeTia.Applications.HRW.Anomalies.HRWPeriodDataBlock();
            block.SetControlBehaviour(HRWTypeID.HRWtype_EventQty);
            var data = new JustifyDataEntry { Quantity = 3 };
            // An empty quantity field leaves the entry's Quantity of 3 as it was.
            Get<Control>(block, "dtpEventQuantity").Text = "";
            block.FillDataEntry(data);
            Assert.Equal(3, data.Quantity);
            // A comma is taken as the decimal point: "12,5" fills in 12.5.
            Get<Control>(block, "dtpEventQuantity").Text = "12,5";
            block.FillDataEntry(data);
            Assert.Equal(12.5, data.Quantity);
        }

        /// <summary>
        /// One personal request as the portal sends it, from day 1 to day 2 of the current month
        /// with reason Family; flcan is S when the request may be deleted and N otherwise.
        /// </summary>
        private static object Request(int id, string status, string desc, bool deletable)
        {
            return new { idreq = id.ToString(), status = status, desc = desc, datestart = Day(1), dateend = Day(2), period = "01-02", reason = "Family", noteapp = "", flcan = deletable ? "S" : "N" };
        }

        [Fact]
        public void RequestsAreCountedByStatusListedAndOneIsDeleted()
        {
            PortalStandIn.Reset();
            // Statuses att, APP, app and can: upper and lower case count alike, so two requests
            // are approved, one pending and one deleted.
            PortalStandIn.Reply("HRWMobile", "hfws_fviewpersonalreq", new
            {
                request = new[] { Request(11, "att", "Holiday", true), Request(12, "APP", "Permit", true), Request(13, "app", "Sick leave", false), Request(14, "can", "Permit", false) },
            });
            PortalStandIn.Reply("HRWMobile", "hfws_fdeletepersonalreq", new { status = "OK" });
            using (WindowHost host = new WindowHost())
            {
                Assert.True(Open(host, typeof(HRWRequestStatusFilterUI), GenericModuleID.PersonalRequests));
                // Each label shows the status name, two spaces and the count in brackets; no
                // request has status res, so Denied shows (0).
                Assert.Equal(new[] { "Pending  (1)", "Approved  (2)", "Denied  (0)", "Deleted  (1)" },
                    new[] { "lblWaitingRequests", "lblApprovedRequests", "lblRejectedRequests", "lblDeletedRequests" }.Select(l => Get<ZTControlText>(host.Current, l).Text));

                // Tapping the Approved image lists requests 12 and 13; IdRequest is a double,
                // hence 12.0 and 13.0.
                Click(host.Current, "approvedRequestsImage");
                Assert.IsType<HRWPersonalRequestsUI>(host.Current);
                var rows = Rows(host.Current, "requestsScrollableList");
                Assert.Equal(new[] { 12.0, 13.0 }, rows.Select(r => ((PersonalRequest)r.DataObject).IdRequest));

                // Request 13 has flcan N, so its detail hides the delete button; the test goes
                // back and opens request 12, which may be deleted.
                Click(rows[1]);
                Assert.False(Get<Control>(host.Current, "btnDelete").Visible);
                Click(host.Current, "btnHeaderDx2");
                Click(Rows(host.Current, "requestsScrollableList")[0]);
                Assert.IsType<HRWPersonalRequestDetailUI>(host.Current);
                Assert.Equal("Family", Get<ZTControlText>(host.Current, "lblDescriptionReason").Text);
                // With OK as the answer, the only message shown is the success notice.
                var messages = Answering(DialogResult.OK, () => Click(host.Current, "btnDelete"));

                Assert.Equal(new[] { "Request correctly deleted" }, messages);
                // The delete call carries just the request id as text, and the list is not fetched
                // again afterwards: one view call in all.
                Assert.Equal(new[] { "12" }, PortalStandIn.Calls("hfws_fdeletepersonalreq").Single());
                Assert.Single(PortalStandIn.Calls("hfws_fviewpersonalreq"));
            }
        }

        [Fact]
        public void WithTheReloadVariantAFullListIsFetchedAgainByStatusAndMergedById()
        {
            PortalStandIn.Reset();
            // Fifty pending requests with ids 100 to 149.
            PortalStandIn.Reply("HRWMobile", "hfws_fviewpersonalreq", new { request = Enumerable.Range(100, 50).Select(id => Request(id, "att", "Holiday", true)) });
            using (WindowHost host = new WindowHost())
            {
                // Opened directly through the windows manager with AppData(..., 1) as the
                // application data, instead of through Open as in the other tests.
                Assert.True(host.Manager.ShowWindow(typeof(HRWRequestStatusFilterUI), string.Empty, new object[] { User(), AppData(GenericModuleID.PersonalRequests, 1) }));
                // Here the counts start unknown and each label shows (?) until its status has been
                // fetched.
                Assert.Equal("Approved  (?)", Get<ZTControlText>(host.Current, "lblApprovedRequests").Text);
                // Reply for the status fetch: 149 comes back approved and 150 is new.
                PortalStandIn.Reply("HRWMobile", "hfws_fviewpersonalreq", new { request = new[] { Request(149, "app", "Holiday", true), Request(150, "app", "Training", false) } });
                Click(host.Current, "lblApprovedRequests");

                // The status fetch sends two empty arguments followed by the status code app.
                Assert.Equal(new[] { "", "", "app" }, PortalStandIn.Calls("hfws_fviewpersonalreq").Last());
                // The list holds exactly 149 and 150: request 149, first received as pending, now
                // counts as approved, and the two lists are merged by id.
                Assert.Equal(new[] { 149.0, 150.0 }, Rows(host.Current, "requestsScrollableList").Select(r => ((PersonalRequest)r.DataObject).IdRequest));
                Click(host.Current, "btnHeaderDx2");
                // Back on the filter screen Approved shows the fetched count (2) while Pending
                // stays unknown; only the first download and the status fetch were made.
                Assert.Equal("Approved  (2)", Get<ZTControlText>(host.Current, "lblApprovedRequests").Text);
                Assert.Equal("Pending  (?)", Get<ZTControlText>(host.Current, "lblWaitingRequests").Text);
                Assert.Equal(2, PortalStandIn.Calls("hfws_fviewpersonalreq").Count);
            }
        }

        [Fact]
        public void AStatusDownloadWithNoListBeforeStartsOneThatIsNotTakenForComplete()
        {
            PortalStandIn.Reset();
            PortalStandIn.Reply("HRWMobile", "hfws_fviewpersonalreq", new { request = new[] { Request(1, "att", "Holiday", true) } });
            // A null list with status att starts a new list from the reply.
            PersonalRequestJson list = PersonalRequest.GetPersonalRequests(null, User().LoginData, HRWRequestStatus.att).DataContent;
            Assert.Equal(new[] { 1.0 }, list.Requests.Select(r => r.IdRequest));

            PortalStandIn.Reply("HRWMobile", "hfws_fviewpersonalreq", new { request = new[] { Request(2, "app", "Permit", true) } });
            // Handing the list back with status app adds request 2 while keeping request 1, and
            // the call sends "", "" and app.
            list = PersonalRequest.GetPersonalRequests(list, User().LoginData, HRWRequestStatus.app).DataContent;
            Assert.Equal(new[] { 1.0, 2.0 }, list.Requests.Select(r => r.IdRequest));
            Assert.Equal(new[] { "", "", "app" }, PortalStandIn.Calls("hfws_fviewpersonalreq").Last());
        }

        [Fact]
        public void ACounterMonthOutsideTheDataHeldIsRefusedByBothArrows()
        {
            PortalStandIn.Reset();
            // Counters for the current month and two months back; the month between them has none.
            PortalStandIn.Reply("HRWMobile", "hfws_ftotalizers", new
            {
                totalizers = new[] { new { month = Month(0), desc = "Overtime", formattedValue = "1:00", value = 1.0, unit = "h" }, new { month = Month(-2), desc = "Overtime", formattedValue = "2:00", value = 2.0, unit = "h" } },
            });
            using (WindowHost host = new WindowHost())
            {
                Assert.True(Open(host, typeof(HRWCountersUI), GenericModuleID.Totalizers));
                // The right arrow from the current month is refused, since no later month has
                // data.
                Assert.Equal(new[] { "Month is out of valid range" }, Answering(DialogResult.OK, () => Click(host.Current, "rightArrowImage")));
                // One step left, to the previous month, shows no message and an empty list,
                // because that month lies between months with data.
                Assert.Empty(Answering(DialogResult.OK, () => Click(host.Current, "leftArrowImage")));
                Assert.Empty(Rows(host.Current, "countersScrollableList"));
                // A second step reaches two months back, whose single Overtime counter reads 2:00;
                // a third step left is refused.
                Click(host.Current, "leftArrowImage");
                Assert.Equal(YearMonth.Current.AddMonths(-2).FirstDay.GetLocalizedDateTime(CommonUtilities.Localization.DateTimeFormat.YearMonth), Get<ZTControlText>(host.Current, "lblPeriod").Text);
                Assert.Equal("2:00", ((Totalizer)Rows(host.Current, "countersScrollableList").Single().DataObject).FormattedValue);
                Assert.Equal(new[] { "Month is out of valid range" }, Answering(DialogResult.OK, () => Click(host.Current, "leftArrowImage")));

                // Tapping the counter opens its history; the bar chart holds 2.0 then 1.0, the
                // older month first.
                Click(Rows(host.Current, "countersScrollableList").Single());
                Assert.Equal(new[] { 2.0, 1.0 }, Get<IxmeTia.HostApplication.ZTBarChart>(host.Current, "barChart").Data.Select(b => b.Value));
                // Back keeps the month shown before, two months back, and the totalizers were
                // fetched only once.
                Click(host.Current, "btnHeaderDx2");
                Assert.Equal(YearMonth.Current.AddMonths(-2), Get<YearMonth>(host.Current, "yearMonth"));
                Assert.Single(PortalStandIn.Calls("hfws_ftotalizers"));

                // An empty reply leaves no month with data, so opening the counters screen shows
                // the out-of-range message and Open returns false.
                PortalStandIn.Reply("HRWMobile", "hfws_ftotalizers", new { totalizers = new object[0] });
                Assert.Equal(new[] { "Month is out of valid range" }, Answering(DialogResult.OK, () => Assert.False(Open(host, typeof(HRWCountersUI), GenericModuleID.Totalizers))));
            }
        }

        [Fact]
        public void AClockTimeRequestNeedsAReasonAndANamedErrorGoesBackToTheReason()
        {
            PortalStandIn.Reset();
            PortalStandIn.Reply("HRWMobile", "hfws_fgetanomalies", AnomaliesReply());
            PortalStandIn.Reply("HRWMobile", "hfws_fjustifications", JustificationsReply());
            // Every clock-time send answers KO with code 747 and a description until the reply is
            // replaced further down.
            PortalStandIn.Reply("HRWMobile", "hfws_fsendtime", new { status = "KO", errorCode = "747", errorDescription = "Reason not accepted" });
            using (WindowHost host = new WindowHost())
            {
                Assert.True(Open(host, typeof(HRWCalendarUI), GenericModuleID.Anomalies));
                // Day 10 has only A3; buttonJustify goes straight to the justification list, where
                // row 1 is TM of type 900.
                TapDay(Get<ZTCalendar>(host.Current, "ztCalendar"), 10);
                Click(host.Current, "buttonJustify");
                Click(Rows(host.Current, "justificationsScrollableList")[1]);
                ZTCustomComboBox types = Get<ZTCustomComboBox>(host.Current, "ztComboBoxTypes");
                // For type 900 the first type offered is Entry; choosing index 1 hides the end
                // time, so only one clock time is entered.
                Assert.Equal(HRWTypeID.HRWtype_Entry, ((HRWJustificationDataUI.HRWTypesComboStruct)types.SelectedItem).TypeId);
                types.SelectedIndex = 1;
                var block = Get<IxmeTia.Applications.HRW.Anomalies.HRWPeriodDataBlock>(host.Current, "PeriodDataBlock");
                Assert.False(Get<Control>(block, "dtpTimeEnd").Visible);
                Get<IxmeTia.HostApplication.ZTTimeMaskedTextBox>(block, "dtpTimeStart").CurrentTime = new TimeSpan(17, 45, 0);
                // The first btnNext moves to the reason screen.
                Click(host.Current, "btnNext");

                // A second btnNext with no reason typed is refused with "Mandatory reason!" and
                // the reason screen stays.
                Assert.Equal(new[] { "Mandatory reason!" }, Answering(DialogResult.OK, () => Click(host.Current, "btnNext")));
                Assert.IsType<HRWJustificationReasonUI>(host.Current);
                Get<ZTTextBox>(host.Current, "txtReasons").Text = "Badge forgotten";
                Click(host.Current, "btnNext");
                // The message starts with the KO reply's description, and the flow goes back to
                // the reason screen so the reason can be changed.
                Assert.StartsWith("Reason not accepted", Answering(DialogResult.OK, () => Click(host.Current, "btnConfirm")).Single());
                Assert.IsType<HRWJustificationReasonUI>(host.Current);
                // Sent in order: direction U of the chosen type, day 10, time 17:45, the reason,
                // and N and N for the two notices.
                Assert.Equal(new[] { "U", Day(10), "17:45", "Badge forgotten", "N", "N" }, PortalStandIn.Calls("hfws_fsendtime").Single());

                // A KO with code 12 leaves the flow on the review screen instead; its back button
                // still leads to the reason screen.
                PortalStandIn.Reply("HRWMobile", "hfws_fsendtime", new { status = "KO", errorCode = "12", errorDescription = "Closed period" });
                Click(host.Current, "btnNext");
                Answering(DialogResult.OK, () => Click(host.Current, "btnConfirm"));
                Assert.IsType<HRWJustificationReviewUI>(host.Current);
                Click(host.Current, "btnHeaderDx2");
                Assert.IsType<HRWJustificationReasonUI>(host.Current);
            }
        }

        [Fact]
        public void RequestTypesFollowTheJustificationTypeAndTheAnomalysNotice()
        {
            // Type 950 offers Entry first, while type 100 never offers it.
            Assert.Equal(HRWTypeID.HRWtype_Entry, HRWRequestTypes.GetAllAllowedRequestTypesByJustificationType("950").First());
            Assert.DoesNotContain(HRWTypeID.HRWtype_Entry, HRWRequestTypes.GetAllAllowedRequestTypesByJustificationType("100"));
            // With an anomaly whose Prenot is set, type 100 offers exactly the two pre-notice
            // types; with a default anomaly it offers no type carrying a pre- or post-notice flag.
            Assert.Equal(new[] { HRWTypeID.HRWtype_PreNot, HRWTypeID.HRWtype_PeriodHours_PreNot },
                HRWRequestTypes.GetAllAllowedRequestTypesByJustificationTypeAndAnomaly("100", new Anomaly { Prenot = true }).ToArray());
            Assert.DoesNotContain(HRWRequestTypes.GetAllAllowedRequestTypesByJustificationTypeAndAnomaly("100", new Anomaly()),
                t => HRWRequestTypes.GetFlagsByRequestType(t).PreNot || HRWRequestTypes.GetFlagsByRequestType(t).PostNot);

            // Exit_PostNot has direction U and only the post-notice flag; Stamp has an empty
            // direction and PeriodHours_PreNot the period-hours flag.
            RequestWebserviceFlags exit = HRWRequestTypes.GetFlagsByRequestType(HRWTypeID.HRWtype_Exit_PostNot);
            Assert.Equal(new object[] { "U", false, true }, new object[] { exit.Towards, exit.PreNot, exit.PostNot });
            Assert.Equal(string.Empty, HRWRequestTypes.GetFlagsByRequestType(HRWTypeID.HRWtype_Stamp).Towards);
            Assert.True(HRWRequestTypes.GetFlagsByRequestType(HRWTypeID.HRWtype_PeriodHours_PreNot).PeriodHours);
            // Stamp_PreNot makes the reason mandatory, and EventQty has a Qty behaviour of 2.
            Assert.Equal(HRWRequestBehaviourReason.Mandatory, HRWRequestTypes.GetBehaviourByRequestType(HRWTypeID.HRWtype_Stamp_PreNot).Reason);
            Assert.Equal(2, HRWRequestTypes.GetBehaviourByRequestType(HRWTypeID.HRWtype_EventQty).Qty);
        }

        [Fact]
        public void RequestStatusesAreReadFromTheirCodes()
        {
            // Status codes are read with spaces trimmed and case ignored (" ATT" is att, "Can" is
            // can); an unknown code or null becomes none.
            PersonalRequestJson json = Newtonsoft.Json.JsonConvert.DeserializeObject<PersonalRequestJson>(
                "{\"request\":[{\"idreq\":\"1\",\"status\":\" ATT\"},{\"idreq\":\"2\",\"status\":\"res\"},{\"idreq\":\"3\",\"status\":\"Can\"},{\"idreq\":\"4\",\"status\":\"xyz\"},{\"idreq\":\"5\",\"status\":null}]}");
            Assert.Equal(new[] { HRWRequestStatus.att, HRWRequestStatus.res, HRWRequestStatus.can, HRWRequestStatus.none, HRWRequestStatus.none },
                json.Requests.Select(r => r.HRWRequestStatus).ToArray());
            // With no approved request in the list, the count text for app is "0".
            Assert.Equal("0", json.GetNumberDescriptionByType(HRWRequestStatus.app, 1));
        }
    }
}
