/*
 * Declares three delegate signatures: a per-user license check, a module-opening action that can
 * hand a message back through its ref parameter, and a handler for window-show events.
 */
using ZTTransactions.Classes;
using IxmeTia.Licensing;
using ZTUtilities.VersioningControl;
using System.Windows.Forms;
using IxmeTia.BadgeReader;

namespace IxmeTia.HostApplication
{
    public delegate ApplicationModuleLicenseCheckResult CustomEnabledControl(HRUser user);
    public delegate void OpenModuleAction(HRUser user, string language, 
        HRAppData appData, BadgeRecord badgeRecord, ref string message);

    public delegate void ShowWindowEventHandler (ZTBaseWindow sender, ShowWindowEventArgs e);
}
