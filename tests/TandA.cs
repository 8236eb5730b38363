/*
 * Drives the time and attendance idle screen from tests. Open builds a host on one shared form,
 * seeds two subjects and their badges, and shows TandAMainUI. The other helpers act on
 * host.Current by reflection: they call its private key, clock and click handlers and the badge
 * readers' timer tick, and they read its private controls by name. Keys go straight to the
 * window's KeyDown handler, so the order of keys in TypeBadge decides whether a badge is an entry
 * or an exit. Until keeps the message loop running while it waits.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IxmeTia.Applications.TandA;
using IxmeTia.BadgeReader;
using IxmeTia.Interfaces.TandA.ClassDBWrappers;
using ZTConfiguration;
using ZTGraphicLib.Controls;
using ZTTransactions.Classes;

namespace IxmeTia.Tests
{
    /// <summary>
    /// The time and attendance idle screen opened as the program opens it, with two subjects and
    /// badges in the local tables, and badges typed on its keyboard entry.
    /// </summary>
    public static class TandA
    {
        /// <summary>
        /// Shared by every Open call and only rebuilt when it was never created or has been
        /// disposed, so hosts from successive tests are added to the same form.
        /// </summary>
        private static Form screen;

        public static WindowHost Open(params object[] parameters)
        {
            WindowHost host = new TandAHost();
            if (screen == null || screen.IsDisposed)
            {
                screen = new Form { Width = 480, Height = 640 };
                screen.Show();
            }
            screen.Controls.Add(host.Container);
            // Seeded again on every Open: badge A1C1 belongs to subject 7 and has OkPres true,
            // while A1C2 belongs to subject 8 and has OkPres false, a difference the presence
            // filter test relies on.
            SubjectDbWrapper.Insert(new[]
            {
                new Subject { IdSubcomp = "1", IdSubject = "7", Surname = "Bianchi", Name = "Mario" },
                new Subject { IdSubcomp = "1", IdSubject = "8", Surname = "Verdi", Name = "Lucia" },
            }, false);
            BadgeDbWrapper.Insert(new[]
            {
                new Badge { IdTicket = "A1C1", IdSubcomp = "1", IdSubject = "7", Ok = true, OkPres = true },
                new Badge { IdTicket = "A1C2", IdSubcomp = "1", IdSubject = "8", Ok = true, OkPres = false },
            }, false);
            // The window is shown through the manager first, then the container's control is
            // created and pending messages are run, so the idle screen is ready when Open returns.
            host.Manager.ShowWindow(typeof(TandAMainUI), string.Empty, parameters);
            host.Container.CreateControl();
            Application.DoEvents();
            return host;
        }

        public static void Key(WindowHost host, Keys keys)
        {
            // The private handler is looked up on each call, and the current window is passed as
            // both target and sender, as the form would pass it.
            MethodInfo m = typeof(TandAMainUI).GetMethod("TandAMainUI_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            m.Invoke(host.Current, new object[] { host.Current, new KeyEventArgs(keys) });
        }

        /// <summary>Ctrl+Shift+B, the badge's hex digits, Tab for an exit, Enter.</summary>
        public static void TypeBadge(WindowHost host, string badge, bool exit = false)
        {
            // The sequence is Ctrl+Shift+B, an optional Tab, each character cast to Keys, then
            // Enter; the cast works because uppercase letters and digits share their codes with
            // Keys.A to Keys.Z and Keys.D0 to Keys.D9, so 'A' gives Keys.A and '1' gives Keys.D1.
            Key(host, Keys.Control | Keys.Shift | Keys.B);
            if (exit)
                Key(host, Keys.Tab);
            foreach (char c in badge)
                Key(host, (Keys)c);
            Key(host, Keys.Enter);
            if (exit)
            {
                // Sent only after an exit: the chord is sent again around a second Tab once Enter
                // has been pressed.
                Key(host, Keys.Control | Keys.Shift | Keys.B);
                Key(host, Keys.Tab);
                Key(host, Keys.Control | Keys.Shift | Keys.B);
            }
        }

        public static T Control<T>(WindowHost host, string name)
        {
            // Reads a private member of whatever window is current at the time of the call, so a
            // control fetched before the manager changes windows still belongs to the earlier
            // window.
            return Terminal.Private<T>(host.Current, name);
        }

        public static string Notification(WindowHost host)
        {
            return Control<ZTControlText>(host, "lblNotifications").Text;
        }

        public static void Click(WindowHost host, string control)
        {
            Control c = Control<Control>(host, control);
            // OnClick is protected on Control, so it is reached by reflection; it raises Click
            // without the control needing focus or input.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        public static bool Until(Func<bool> condition, int seconds = 10)
        {
            // Polls every 50 ms while pumping messages, so timers on this thread keep firing. The
            // condition is checked once more after the deadline, so a condition that turns true at
            // the last moment still returns true.
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return condition();
        }

        /// <summary>A message put in a named queue by the program at its other end, then one tick of the badge readers.</summary>
        public static void FromQueue(string queue, string message)
        {
            // Create is called before every write, and the readers' tick is then invoked directly,
            // so the message is consumed before this method returns instead of waiting for the
            // real timer.
            ZTUtilities.Queues.MessageQueue q = new ZTUtilities.Queues.MessageQueue(queue, ZTUtilities.Queues.MessageQueueAccess.Write);
            q.Create(10, 1024);
            q.Write(1000, message);
            typeof(BadgeReaders).GetMethod("tmr_Tick", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { null, EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>One tick of the idle screen's clock.</summary>
        public static void Clock(WindowHost host)
        {
            typeof(TandAMainUI).GetMethod("clock_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(host.Current, new object[] { null, EventArgs.Empty });
        }

        public static void Set(Enum section, Enum key, object value)
        {
            // Starting the terminal first lets Set be used before any window is open; values are
            // written with the Application edit source.
            Terminal.Start();
            Configuration.SetParameterValue(section, key, value, Configuration.EditSources.Application);
        }
    }

    /// <summary>A window host whose last window is closed at the end, as the manager closes a window it leaves.</summary>
    public class TandAHost : WindowHost, IDisposable
    {
        /// <summary>
        /// Explicit IDisposable, so the tests' using blocks land here: the current window is closed
        /// first, then the host's own Dispose runs.
        /// </summary>
        void IDisposable.Dispose()
        {
            if (Current != null)
                Current.Close();
            Dispose();
        }
    }
}
