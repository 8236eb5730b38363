/*
 * Drives the company car pickup flow end to end. Each test opens the vehicle check window in a
 * FormWindowHost and queues portal replies in PortalStandIn. It then types a vehicle badge as key
 * presses and inspects the window the manager shows and the arguments recorded for each portal
 * call. Replies must be queued before the badge is typed, because typing triggers the check call
 * and, on success, the switch to the pickup window. TypeBadge and Click both pump the message
 * loop, so window changes have happened before the asserts run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IxmeTia.Applications.HCF;
using IxmeTia.Applications.Home;
using IxmeTia.HostApplication;
using ZTConfiguration;
using ZTGraphicLib.Controls;
using ZTTransactions.Classes;
using Xunit;

namespace IxmeTia.Tests
{
    /// <summary>Company car pickup: the windows opened as the module registry opens them (user and app data).</summary>
    public class CarPickupTests
    {
        /// <summary>
        /// Shared user with a badge and a subject only; its subcomp and subject values are the
        /// first arguments the check and booking calls are expected to send.
        /// </summary>
        private static readonly HRUser User = new HRUser(new Badge { IdTicket = "0C0FFEE" }, new Subject { IdSubcomp = "3", IdSubject = "77", Surname = "Neri", Name = "Luca" }, null);

        private static HRAppData AppData()
        {
            // Offline app data (the constructor gets false) naming the application and its
            // submenu; a fresh instance is made for each window opened.
            return new HRAppData(false) { ApplicationName = "CarPickup", SubMenu = SubMenuID.Car };
        }

        private static object Car(int bookingStatus)
        {
            // Anonymous object used as the check-car reply; only booking_status varies, and it
            // decides the pickup button's text and the status sent on booking (0 hides the
            // button).
            return new
            {
                status = "OK",
                car_company_id = "C1",
                car_id = "V42",
                car_name = "Pool car 42",
                car_maker_Desc = "Maker",
                car_model_desc = "Model",
                car_version_desc = "1.6",
                fuel_type_desc = "Diesel",
                license_plate = "AB123CD",
                status_desc = "Available",
                booking_status = bookingStatus,
                event_end_date = "2030-01-31",
                event_end_time = "18:30",
            };
        }

        /// <summary>Types a badge on the keyboard entry of the current window (Ctrl+Shift+B, digits, Enter).</summary>
        internal static void TypeBadge(WindowHost host, string badge)
        {
            host.Manager.SendKeyDownToWindow(new KeyEventArgs(Keys.B | Keys.Control | Keys.Shift));
            // Digits are sent as Keys.D0 to Keys.D9 and letters by their own Keys name, so "CA12"
            // becomes C, A, D1, D2; any other character has no such Keys name and Enum.Parse
            // throws.
            foreach (char c in badge)
                host.Manager.SendKeyDownToWindow(new KeyEventArgs((Keys)Enum.Parse(typeof(Keys), char.IsDigit(c) ? "D" + c : c.ToString())));
            host.Manager.SendKeyDownToWindow(new KeyEventArgs(Keys.Return));
            // Lets the queued window change run before the caller asserts on host.Current.
            Application.DoEvents();
        }

        private static string TextOf(Control window, string name)
        {
            // Searches nested controls too; Single fails the test when the name matches no control
            // or several.
            return window.Controls.Find(name, true).Single().Text;
        }

        private static FormWindowHost OpenCheckCar()
        {
            FormWindowHost host = new FormWindowHost();
            // Clears replies and recorded calls left by an earlier test before the window opens.
            PortalStandIn.Reset();
            // The assert fails the test at once if ShowWindow reports false, rather than in a
            // later assert.
            Assert.True(host.Manager.ShowWindow(typeof(HCFCheckCarUI), string.Empty, new object[] { User, AppData() }));
            Application.DoEvents();
            return host;
        }

        [Fact]
        public void VehicleBadgeShowsTheCar()
        {
            using (FormWindowHost host = OpenCheckCar())
            {
                PortalStandIn.Reply("HCFTotem", "hows_fztcheckcar", Car(2));
                TypeBadge(host, "CA12");

                // The first two recorded arguments are not checked; the rest must be subcomp,
                // subject and the typed badge, in that order.
                Assert.Equal(new[] { "3", "77", "CA12" }, PortalStandIn.Calls("hows_fztcheckcar").Single().Skip(2).ToArray());
                Assert.IsType<HCFCarPickupUI>(host.Current);
                Assert.Equal("Pool car 42", TextOf(host.Current, "lblCarName"));
                // Maker, model, version, fuel and plate from the reply, joined with \n.
                Assert.Equal("Maker\nModel\n1.6\nDiesel\nAB123CD", TextOf(host.Current, "lblCarDetails"));
                Assert.Equal("Available", TextOf(host.Current, "lblCarStatus"));
            }
        }

        [Fact]
        public void VehicleCheckErrorIsShownAndTheWindowStays()
        {
            using (FormWindowHost host = OpenCheckCar())
            {
                // A KO reply carries errorCode and errorDescription, shown below as "description
                // (ERROR: code)".
                PortalStandIn.Reply("HCFTotem", "hows_fztcheckcar", new { status = "KO", errorCode = 12, errorDescription = "Vehicle not found" });
                TypeBadge(host, "CA13");

                Assert.IsType<HCFCheckCarUI>(host.Current);
                Assert.Equal("Vehicle not found (ERROR: 12)", TextOf(host.Current, "lblNotifications"));
                // The failure also ends the device log with a beep line.
                Assert.EndsWith("Beep HR_2200Hz_250ms", System.IO.File.ReadAllLines("/Flash Disk/Logs/Device.log").Last());
            }
        }

        /// <summary>
        /// Statuses 1 and 2 send a fixed end date, status 3 sends the current time; every status
        /// returns to the main menu after the booking call.
        /// </summary>
        [Theory]
        [InlineData(1, "pickup already booked", "2099-12-31 23:59:00")]
        [InlineData(2, "book and pickup", "2099-12-31 23:59:00")]
        [InlineData(3, "return", null)]
        public void EachBookingStatusSendsItsAction(int bookingStatus, string button, string until)
        {
            using (FormWindowHost host = OpenCheckCar())
            {
                PortalStandIn.Reply("HCFTotem", "hows_fztcheckcar", Car(bookingStatus));
                PortalStandIn.Reply("HCFTotem", "hows_fztcarbooking", new { status = "OK" });
                TypeBadge(host, "CA12");
                Assert.Equal(button, TextOf(host.Current, "btnReserveCar"));
                // One second back, so a timestamp truncated to whole seconds still falls inside
                // the range checked below.
                DateTime before = DateTime.Now.AddSeconds(-1);
                List<Type> requested = new List<Type>();
                // Subscribed after the pickup window is current, so only requests raised by that
                // window are recorded.
                host.Current.NewWindowRequested += (w, e) => requested.Add(e.NewWindowType);
                Click(host.Current, "btnReserveCar");

                string[] sent = PortalStandIn.Calls("hows_fztcarbooking").Single();
                // Arguments 2 to 6 are subcomp, subject, car company id, car id and the booking
                // status as text; argument 7 is the date checked next.
                Assert.Equal(new[] { "3", "77", "C1", "V42", bookingStatus.ToString() }, sent.Skip(2).Take(5).ToArray());
                if (until != null)
                    Assert.Equal(until, sent[7]);
                else
                    Assert.InRange(DateTime.Parse(sent[7]), before, DateTime.Now);
                Assert.Equal(new[] { typeof(MainMenuUI) }, requested);
            }
        }

        [Fact]
        public void BookingErrorIsShownAndThePickupStays()
        {
            using (FormWindowHost host = OpenCheckCar())
            {
                PortalStandIn.Reply("HCFTotem", "hows_fztcheckcar", Car(2));
                PortalStandIn.Reply("HCFTotem", "hows_fztcarbooking", new { status = "KO", errorCode = 5, errorDescription = "Car already taken" });
                TypeBadge(host, "CA12");

                // Clicks while answering each dialog with OK and collects the dialog texts; a KO
                // booking shows exactly one.
                List<string> shown = HrSelfService.Answering(DialogResult.OK, () => Click(host.Current, "btnReserveCar"));
                Assert.Equal(new[] { "Car already taken (ERROR: 5)" }, shown);
                Assert.IsType<HCFCarPickupUI>(host.Current);
            }
        }

        [Fact]
        public void UnknownBookingStatusHidesTheButton()
        {
            using (FormWindowHost host = OpenCheckCar())
            {
                PortalStandIn.Reply("HCFTotem", "hows_fztcheckcar", Car(0));
                TypeBadge(host, "CA12");
                // Status 0 matches none of the three button texts and leaves the button hidden.
                Assert.False(host.Current.Controls.Find("btnReserveCar", true).Single().Visible);
            }
        }

        internal static void Click(Control window, string name)
        {
            Control control = window.Controls.Find(name, true).Single();
            // OnClick is protected on Control, so reflection raises the Click event as a real
            // click would; DoEvents then runs what the handler queued.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }
    }

    /// <summary>A window host shown on screen in a form, as ZTMainForm shows its windows (controls are visible, windows loaded).</summary>
    public class FormWindowHost : WindowHost, IDisposable
    {
        /// <summary>
        /// Sized form that gives the windows a shown parent; Visible reads false for controls whose
        /// parent is not shown, and the visibility asserts depend on this.
        /// </summary>
        private readonly Form form = new Form { Width = 500, Height = 800 };

        public FormWindowHost()
        {
            form.Controls.Add(Container);
            form.Show();
            Application.DoEvents();
        }

        public new void Dispose()
        {
            // Disposes the host first, then the form that held its container. Because this class
            // lists IDisposable again, the interface maps to this method, so using blocks reach it
            // even though it hides the base Dispose.
            base.Dispose();
            form.Dispose();
        }
    }
}
