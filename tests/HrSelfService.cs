using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IxmeTia.HostApplication;
using ZTConfiguration;
using ZTGraphicLib.Controls;
using ZTTransactions.Classes;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Tests
{
    /// <summary>
    /// Helpers for the HR self-service tests: a logged user with portal login data, the app data
    /// the module registry hands on, clicks on a window's controls and rows, and message boxes
    /// answered (their texts kept) while an action runs.
    /// </summary>
    public static class HrSelfService
    {
        public static HRUser User()
        {
            return new HRUser(
                new Badge { IdTicket = "00C0FFEE", IdSubcomp = "1", IdSubject = "77", Ok = true, OkPres = true },
                new Subject { IdSubcomp = "1", IdSubject = "77", Surname = "Bianchi", Name = "Luca" },
                new Employee { IdSubcomp = "1", IdSubject = "77", IdCompany = "1", IdEmploy = "77", DateAssumption = new DateTime(2000, 1, 1), DateLayOff = new DateTime(2099, 12, 31) })
            {
                LoginData = new Login(new SPContext { Company = "1", User = "lbianchi", Session = "S1", Language = "en" }, "en"),
            };
        }

        /// <summary>The app data as ZTModule.CheckEnabled fills it once the licence is granted.</summary>
        public static HRAppData AppData(GenericModuleID module, int variant = 0)
        {
            return new HRAppData(true) { ApplicationName = module.ToString().Split('_')[0], Variant = variant, SubMenu = SubMenuID.Home };
        }

        /// <summary>Opens a module's first window as the registry does: language, user, app data, then the window's own parameters.</summary>
        public static bool Open(WindowHost host, Type window, GenericModuleID module, params object[] more)
        {
            return host.Manager.ShowWindow(window, string.Empty, new object[] { User(), AppData(module) }.Concat(more).ToArray());
        }

        public static T Get<T>(object owner, string name)
        {
            return Terminal.Private<T>(owner, name);
        }

        /// <summary>A user's tap on a control.</summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        public static void Click(object window, string control)
        {
            Click(Get<Control>(window, control));
        }

        /// <summary>The rows of a scrollable list, in order.</summary>
        public static List<ZTScrollableListItem> Rows(ZTScrollableList list)
        {
            return list.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<ZTScrollableListItem>().OrderBy(r => r.Top).ToList();
        }

        public static List<ZTScrollableListItem> Rows(object window, string list)
        {
            return Rows(Get<ZTScrollableList>(window, list));
        }

        /// <summary>Runs an action while message boxes are answered with the given result; returns their texts.</summary>
        public static List<string> Answering(DialogResult answer, Action action)
        {
            List<string> texts = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (ZTMessageBox box in Application.OpenForms.OfType<ZTMessageBox>().ToList())
                    {
                        if (box.Visible && box.DialogResult == DialogResult.None)
                        {
                            texts.Add(Get<string>(box, "_text"));
                            box.DialogResult = answer;
                        }
                    }
                };
                timer.Start();
                action();
                timer.Stop();
            }
            return texts;
        }
    }
}
