/*
 * Builds, for one window, a dictionary that maps each module id to a ZTModule holding its submenu
 * and an open action. Each action captures that window. When called with a user, language, app
 * data and badge record, it does one of three things: it requests a new window through
 * window.RequestNewWindow, it starts a transaction on the window, or it launches an external app.
 * On failure it writes a localized cannot-launch text into the ref message. Open puts the personal
 * PIN window in front of the module's first window when appData.NeedPin is set. Ids not registered
 * explicitly are filled in at the end, so every GenericModuleID value has an entry.
 */
using System;
using System.Collections.Generic;

using CommonUtilities.SmartCard;

using IxmeTia.Applications.ERM;
using IxmeTia.Applications.GTL;
using IxmeTia.Applications.HCF;
using IxmeTia.Applications.HM3;
using IxmeTia.Applications.HRW;
using IxmeTia.Applications.HUT;
using IxmeTia.Applications.Home;
using IxmeTia.Applications.VELTALIX;
using IxmeTia.BadgeReader;
using IxmeTia.Interfaces.GTL.Classes;
using IxmeTia.Interfaces.HM3.Classes;

using ZTConfiguration;
using ZTTransactions.Classes;

namespace IxmeTia.HostApplication
{
    /// <summary>
    /// The module registry behind ZTBaseWindow.GetModule, built for a window created with
    /// loadModules: for each module its submenu and the action that opens the module's first
    /// window from that window, with (language, user, appData[, ...]) as
    /// HRAppWindow.RequestNewHRAppWindow passes them.
    /// </summary>
    public static class ZTModulesRegistry
    {
        public static Dictionary<GenericModuleID, ZTModule> Load(ZTBaseWindow window)
        {
            Dictionary<GenericModuleID, ZTModule> modules = new Dictionary<GenericModuleID, ZTModule>();

            AddWindow(modules, window, GenericModuleID.Notifications, SubMenuID.PersonalData, typeof(ERMPostItUI));
            AddWindow(modules, window, GenericModuleID.Documents, SubMenuID.PersonalData, typeof(ERMCompanyCommsUI));
            AddWindow(modules, window, GenericModuleID.MyDocuments, SubMenuID.PersonalData, typeof(ERMDocumentsUI));
            Add(modules, GenericModuleID.BRM, SubMenuID.PersonalData,
                delegate (HRUser user, string language, HRAppData appData, BadgeRecord badgeRecord, ref string message)
                {
                    // Launches the external workflow app with the user's formatted badge. The
                    // message is left empty on success and set to the cannot-launch text when the
                    // launch returns false.
                    message = ExternalAppWrapper.LaunchExtAppPostBadge(ExtApp.Workflow, user.ExtAppFormattedBadge) ? string.Empty : CannotLaunch(window, GenericModuleID.BRM);
                });

            AddWindow(modules, window, GenericModuleID.TandA, SubMenuID.TimeAndAttendance, typeof(HRWMonthlyCardUI));
            AddWindow(modules, window, GenericModuleID.Totalizers, SubMenuID.TimeAndAttendance, typeof(HRWCountersUI));
            AddWindow(modules, window, GenericModuleID.Anomalies, SubMenuID.TimeAndAttendance, typeof(HRWCalendarUI));
            AddWindow(modules, window, GenericModuleID.Applications, SubMenuID.TimeAndAttendance, typeof(HRWRequestStatusFilterUI));
            // Applications and PersonalRequests share the same first window type.
            AddWindow(modules, window, GenericModuleID.PersonalRequests, SubMenuID.TimeAndAttendance, typeof(HRWRequestStatusFilterUI));
            // With a null first window, the action only sets the cannot-launch message.
            AddWindow(modules, window, GenericModuleID.IncomingRequests, SubMenuID.TimeAndAttendance, null);

            // A single delegate is shared by both mini canteen ids. It starts an HM3 transaction
            // on the window instead of requesting a window itself, and it ignores badgeRecord and
            // message.
            OpenModuleAction canteen = delegate (HRUser user, string language, HRAppData appData, BadgeRecord badgeRecord, ref string message)
            {
                new HM3Transaction(language, user, appData).StartTransaction(window);
            };
            Add(modules, GenericModuleID.MiniCanteenNTD1, SubMenuID.Canteen, canteen);
            Add(modules, GenericModuleID.MiniCanteenNTD2, SubMenuID.Canteen, canteen);
            AddWindow(modules, window, GenericModuleID.MiniCanteenND, SubMenuID.Canteen, typeof(HM3ReservationCountersTimesUI));

            OpenModuleAction production = delegate (HRUser user, string language, HRAppData appData, BadgeRecord badgeRecord, ref string message)
            {
                // The transaction is built from the employee's company and id and the online
                // keep-alive setting. It reaches the window as an extra parameter after user and
                // appData.
                GTLTransaction transaction = new GTLTransaction(user.Employee.IdCompany, user.Employee.IdEmploy, appData.OnlineKeepAlive);
                Open(window, typeof(GTLTransactionStartUI), language, user, appData, transaction);
            };
            Add(modules, GenericModuleID.ProductionGO, SubMenuID.Production, production);
            Add(modules, GenericModuleID.GTL_TRANSACTION, SubMenuID.Production, production);

            AddWindow(modules, window, GenericModuleID.MyShifts, SubMenuID.Shifts, typeof(HUTMyShiftsUI));
            AddWindow(modules, window, GenericModuleID.WorkgroupShifts, SubMenuID.Shifts, typeof(HUTWorkgroupShiftsUI));
            AddWindow(modules, window, GenericModuleID.ManualCambioTurno, SubMenuID.Shifts, null);

            AddWindow(modules, window, GenericModuleID.CarPickup, SubMenuID.Car, typeof(HCFCheckCarUI));

            Add(modules, GenericModuleID.Edenred, SubMenuID.Home,
                delegate (HRUser user, string language, HRAppData appData, BadgeRecord badgeRecord, ref string message)
                {
                    // The card read with the badge, or an empty one when the module is opened from
                    // the menu: the window then asks for the card.
                    SmartCard_EDENRED card = badgeRecord != null && badgeRecord.SmartCardEDENRED != null ? badgeRecord.SmartCardEDENRED : new SmartCard_EDENRED(0);
                    Open(window, typeof(EDENREDMainUI), language, user, appData, card);
                });

            // Modules with no window of their own in this program, and any other id a setting can
            // name, report that they cannot be launched.
            foreach (GenericModuleID id in Enum.GetValues(typeof(GenericModuleID)))
            {
                // Entries registered above are kept; only the ids still missing get a
                // cannot-launch action under the Home submenu.
                if (!modules.ContainsKey(id))
                {
                    AddWindow(modules, window, id, SubMenuID.Home, null);
                }
            }

            return modules;
        }

        private static void Add(Dictionary<GenericModuleID, ZTModule> modules, GenericModuleID id, SubMenuID subMenu, OpenModuleAction action)
        {
            ZTModule module = new ZTModule(id, subMenu);
            module.OpenModuleAction = action;
            // The indexer assignment means a second Add for the same id replaces the earlier entry
            // instead of throwing.
            modules[id] = module;
        }

        /// <summary>
        /// A module opened by its first window (none: it cannot be launched).
        /// </summary>
        private static void AddWindow(Dictionary<GenericModuleID, ZTModule> modules, ZTBaseWindow window, GenericModuleID id, SubMenuID subMenu, Type firstWindow)
        {
            // firstWindow and id are captured by the closure, so the null check runs each time the
            // action is invoked, not when it is registered.
            Add(modules, id, subMenu, delegate (HRUser user, string language, HRAppData appData, BadgeRecord badgeRecord, ref string message)
            {
                if (firstWindow == null)
                {
                    message = CannotLaunch(window, id);
                    return;
                }
                Open(window, firstWindow, language, user, appData);
            });
        }

        /// <summary>
        /// Opens the module's window, behind the personal PIN when the module needs it.
        /// </summary>
        private static void Open(ZTBaseWindow window, Type firstWindow, string language, HRUser user, HRAppData appData, params object[] windowParams)
        {
            // Parameters always start with user then appData. For example, Edenred ends up as
            // [user, appData, card] when no PIN is needed.
            List<object> parameters = new List<object>();
            parameters.Add(user);
            parameters.Add(appData);
            if (appData.NeedPin)
            {
                // With a PIN the array is [user, appData, REQUEST_PIN, firstWindow, windowParams].
                // The extra parameters travel as one nested array element, not spread out, unlike
                // the no-PIN path below.
                parameters.Add(PinRequestUI.RequestType.REQUEST_PIN);
                parameters.Add(firstWindow);
                parameters.Add(windowParams);
                window.RequestNewWindow(typeof(PersonalPinRequest), language, parameters.ToArray());
                return;
            }
            parameters.AddRange(windowParams);
            window.RequestNewWindow(firstWindow, language, parameters.ToArray());
        }

        private static string CannotLaunch(ZTBaseWindow window, GenericModuleID id)
        {
            // The <0> placeholder is replaced by the enum name. For example, id BRM with the
            // default text gives "UNABLE TO LAUNCH\nMODULE (BRM)".
            return window.GetApplicationStringLocalized("moduleInitError", "UNABLE TO LAUNCH\nMODULE (<0>)").Replace("<0>", id.ToString());
        }
    }
}
