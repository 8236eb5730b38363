using System;
using System.Linq;
using System.Windows.Forms;
using CommonUtilities.ExtensionMethods;
using CommonUtilities.Localization;
using IxmeTia.Applications.HUT;
using IxmeTia.Interfaces.HUT.Classes;
using ZTConfiguration;
using ZTGraphicLib.Controls;
using Xunit;
using static IxmeTia.Tests.HrSelfService;

namespace IxmeTia.Tests
{
    public class HutTests
    {
        private static object Activity(string id, string desc, string start, string end, string color, params string[] events)
        {
            // Each event string is split at its first space, so "06:00 Briefing" gives eventtime
            // "06:00" and eventdesc "Briefing"; notes is always empty.
            return new { idturn = id, turndesc = desc, notes = "", start = start, end = end, color = color, events = events.Select(e => new { eventtime = e.Split(' ')[0], eventdesc = e.Substring(e.IndexOf(' ') + 1) }) };
        }

        private static object Employee(string id, string name, params object[] activities)
        {
            return new { idcompany = "1", idemploy = id, name = name, activities = activities };
        }

        /// <summary>A week of the workgroup: the logged user (77) works on the first and third day, a colleague every day.</summary>
        private static object Week(DateTime start)
        {
            // One group over three days. The user has Morning with two events on day one and Rest
            // on day three. The colleague has Morning, Afternoon and Evening on days one to three.
            return new
            {
                shifts = new[]
                {
                    new
                    {
                        idgroup = "G1", groupdesc = "Assembly line",
                        days = new[]
                        {
                            new { date = start.ToString("yyyy-MM-dd"), employees = new[] { Employee("77", "Bianchi Luca", Activity("M", "Morning", "06:00", "14:00", "#FF-00-00", "06:00 Briefing", "10:00 Break")), Employee("78", "Verdi Anna", Activity("M", "Morning", "06:00", "14:00", "#FF-00-00")) } },
                            new { date = start.AddDays(1).ToString("yyyy-MM-dd"), employees = new[] { Employee("78", "Verdi Anna", Activity("A", "Afternoon", "14:00", "22:00", "#00-00-FF")) } },
                            new { date = start.AddDays(2).ToString("yyyy-MM-dd"), employees = new[] { Employee("77", "Bianchi Luca", Activity("R", "Rest", "00:00", "00:00", "#00-80-00")), Employee("78", "Verdi Anna", Activity("E", "Evening", "16:00", "00:00", "#00-00-FF")) } },
                        },
                    },
                },
            };
        }

        private static DateTime WeekStart
        {
            // Every expected period is derived from this value, taken from today and the localized
            // first day of the week, so the expectations do not depend on the run date.
            get { return DateTime.Today.PreviousWeekday(Localize.GetFirstDayOfWeekLocalized()); }
        }

        private static string[] Period(DateTime start, string type)
        {
            // Request parameters for one week: the start, and the start plus six days, both as
            // yyyyMMdd, then a type that these tests expect as "0" for the user's own shifts and
            // "1" for the workgroup.
            return new[] { start.ToString("yyyyMMdd"), start.AddDays(6).ToString("yyyyMMdd"), type };
        }

        [Fact]
        public void MyShiftsShowTheWeeksWorkingDaysColouredByActivityAndADayOpensItsEvents()
        {
            PortalStandIn.Reset();
            PortalStandIn.Reply("HUTMobile", "huws_fgetshiftplanning", Week(WeekStart));
            using (WindowHost host = new WindowHost())
            using (Form screen = new Form())
            {
                screen.Controls.Add(host.Container);
                screen.Show();
                Assert.True(Open(host, typeof(HUTMyShiftsUI), GenericModuleID.MyShifts));
                // Opening the window makes exactly one planning request, for the current week.
                Assert.Equal(Period(WeekStart, "0"), PortalStandIn.Calls("huws_fgetshiftplanning").Single());
                Assert.Equal("Assembly line", Get<ZTControlText>(host.Current, "lblDescription").Text);
                var rows = Rows(host.Current, "myShiftsScrollableList");
                // Only days where user 77 appears become rows, so there are two. A timed activity
                // reads "start - end   description", while Rest, from 00:00 to 00:00, shows only
                // its description.
                Assert.Equal(new[] { "06:00 - 14:00   Morning", "Rest" }, rows.Select(r => Get<ZTControlText>(r, "shiftActivity1").Text));
                // The activity's color string is carried unchanged into the row's hex foreground.
                Assert.Equal(new[] { "#FF-00-00", "#00-80-00" }, rows.Select(r => Get<ZTControlText>(r, "shiftActivity1").HexForeColor));

                Click(rows[0]);
                Assert.IsType<HUTMyShiftDetailsUI>(host.Current);
                Application.DoEvents();
                // One row per event of the opened day (Briefing and Break), each carrying its
                // activity's time span and description joined by a bar.
                Assert.Equal(new[] { "06:00 - 14:00|Morning", "06:00 - 14:00|Morning" },
                    Rows(host.Current, "shiftDetailsScrollableList").Select(r => ((ShiftActivityEvent)r.DataObject).TimeShiftActivityDescription));

                // The header button goes back to the week list, where the arrows move one week at
                // a time.
                Click(host.Current, "btnHeaderDx2");
                Assert.IsType<HUTMyShiftsUI>(host.Current);
                Click(host.Current, "rightArrowImage");
                Assert.Equal(Period(WeekStart.AddDays(7), "0"), PortalStandIn.Calls("huws_fgetshiftplanning").Last());
                Click(host.Current, "leftArrowImage");
                Click(host.Current, "leftArrowImage");
                Assert.Equal(Period(WeekStart.AddDays(-7), "0"), PortalStandIn.Calls("huws_fgetshiftplanning").Last());
                // Four calls in all: opening, next week, back to the current week, then the
                // previous week. Every arrow click issues a new request.
                Assert.Equal(4, PortalStandIn.Calls("huws_fgetshiftplanning").Count);
            }
        }

        [Fact]
        public void WorkgroupShiftsAskForTheGroupAndADayListsWhoWorksWhichShift()
        {
            PortalStandIn.Reset();
            PortalStandIn.Reply("HUTMobile", "huws_fgetshiftplanning", Week(WeekStart));
            using (WindowHost host = new WindowHost())
            using (Form screen = new Form())
            {
                screen.Controls.Add(host.Container);
                screen.Show();
                Assert.True(Open(host, typeof(HUTWorkgroupShiftsUI), GenericModuleID.WorkgroupShifts));
                // The workgroup window asks for the same week, but with type "1".
                Assert.Equal(Period(WeekStart, "1"), PortalStandIn.Calls("huws_fgetshiftplanning").Single());
                // The expected details below match the third day of the reply, the Evening and
                // Rest pair, so that is the day the row at index 1 opens.
                Click(Rows(host.Current, "workgroupShiftsScrollableList")[1]);

                Assert.IsType<HUTWorkgroupShiftDetailsUI>(host.Current);
                Application.DoEvents();
                // The colleague comes before the logged user, unlike the reply's order, and the
                // Rest activity yields an empty time span.
                Assert.Equal(new[] { "Verdi Anna", "Bianchi Luca" }, Rows(host.Current, "workgroupShiftDetailsScrollableList")
                    .Select(r => ((ShiftActivityEmployee)r.DataObject).EmployeeName));
                Assert.Equal(new[] { "16:00 - 00:00", "" }, Rows(host.Current, "workgroupShiftDetailsScrollableList")
                    .Select(r => ((ShiftActivityEmployee)r.DataObject).TimeShift));
            }
        }
    }
}
