/*
 * Checks the terminal after Terminal.Start. It covers the apps loader state and the idle screen
 * shown in the main form, the database version check and update scripts, and lookups through the
 * subjects-badges view. It also covers licence refusal without a key, the scheduler's default and
 * startup events, and the windows manager's type check.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IxmeTia.Applications.TandA;
using IxmeTia.HostApplication;
using IxmeTia.Interfaces.TandA.ClassDBWrappers;
using IxmeTia.Interfaces.TandA.Classes;
using IxmeTia.Licensing;
using SQLiteDBManager;
using ZTConfiguration;
using ZTTransactions.Classes;
using ZTTransactions.Messages;
using ZTUtilities.VersioningControl;
using Xunit;

namespace IxmeTia.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartOpensTheTimeAndAttendanceIdleScreen()
        {
            Terminal.Start();
            // Reads the loader's private static fields by reflection: no loading exception and no
            // window left to launch.
            Assert.False(Terminal.Private<bool>(typeof(AppsLoader), "loadingException"));
            Assert.Null(Terminal.Private<Type>(typeof(AppsLoader), "windowToLaunch"));

            using (ZTMainForm form = new ZTMainForm(typeof(TandAMainUI), string.Empty))
            {
                form.Show();
                Application.DoEvents();
                // The current window is reached through the form's private windows manager.
                ZTWindowsManager manager = Terminal.Private<ZTWindowsManager>(form, "windowsManager");
                ZTBaseWindow window = Terminal.Private<ZTBaseWindow>(manager, "currentWindow");
                Assert.IsType<TandAMainUI>(window);
                Assert.True(window.Visible);
                form.DisposeChilds();
            }
        }

        [Fact]
        public void DatabaseVersionIsSetOnSetupAndUpgradedByScripts()
        {
            Terminal.Start();
            Assert.Equal(AssemblyInformation.MainApplicationVersion, IxmeTiaVersion.GetCurrentVersion());
            // CheckVersion gives 0 when the stored version matches the application, 1 when it is
            // older (00.00.01) and 2 when newer (99.00.00), as the three checks here show.
            Assert.Equal(0, IxmeTiaVersion.CheckVersion());

            IxmeTiaVersion.SetVersion("00.00.01");
            Assert.Equal(1, IxmeTiaVersion.CheckVersion());
            // An update script for a version above the stored one is written into the library
            // folder and deleted in finally, so later runs do not pick it up.
            string script = Path.Combine(CommonUtilities.ConstantValues.Cvd.DIR_DEV_LIBRARY, "upd_00.00.02.sql");
            File.WriteAllText(script, "CREATE TABLE UPGRADE_PROBE (ID INTEGER);");
            try
            {
                Assert.True(IxmeTiaVersion.ApplyUpdateScripts());
            }
            finally
            {
                File.Delete(script);
            }
            Assert.Equal(0, IxmeTiaVersion.CheckVersion());
            // The script ran: the probe table exists and is empty, and COUNT comes back from
            // SQLite as a long.
            Assert.Equal(0L, SQLiteDatabase.ExecuteScalar("SELECT COUNT(*) FROM UPGRADE_PROBE"));

            IxmeTiaVersion.SetVersion("99.00.00");
            Assert.Equal(2, IxmeTiaVersion.CheckVersion());
            // Puts the application version back so later tests find a matching database.
            IxmeTiaVersion.SetVersion(AssemblyInformation.MainApplicationVersion);
        }

        [Fact]
        public void SubjectsAndBadgesAreFoundThroughTheView()
        {
            Terminal.Start();
            SubjectDbWrapper.Insert(new[] { new Subject { IdSubcomp = "1", IdSubject = "42", Surname = "Rossi", Name = "Anna" } }, true);
            BadgeDbWrapper.Insert(new[] { new Badge { IdTicket = "00A1B2", IdSubcomp = "1", IdSubject = "42", Ok = true, OkPres = true } }, true);

            SubjectBadge found = SubjectsBadgesViewDBWrapper.GetOneByIdTicket("00A1B2");
            Assert.Equal("Rossi", found.Surname);
            // The name lookup gives name then surname, the reverse of FormalName; an unknown
            // ticket gives null.
            Assert.Equal("Anna Rossi", SubjectsBadgesViewDBWrapper.GetSubjectNameByIdTicket("00A1B2"));
            Assert.Null(SubjectsBadgesViewDBWrapper.GetOneByIdTicket("FFFF"));
        }

        [Fact]
        public void LicenceCheckRefusesModulesWithoutAValidKey()
        {
            Terminal.Start();
            Assert.False(License.CheckModuleLicensed(GenericModuleID.Notifications));
            // Both free text and a 14-character string are rejected as keys, and the module stays
            // unlicensed.
            Assert.False(License.SetLicenseKey("not a key"));
            Assert.False(License.SetLicenseKey("0123456789ABCD"));
            Assert.False(License.CheckModuleLicensed(GenericModuleID.Notifications));

            int variant;
            bool needPin;
            Assert.Equal(ApplicationModuleLicenseCheckResult.MISSING_LICENSE,
                ApplicationModuleLicense.CheckLicense(GenericModuleID.BadgeReaders, new HRUser(), false, out variant, out needPin));
        }

        [Fact]
        public void SchedulerHasTheDefaultEventsAndPostsTheStartupOnes()
        {
            Terminal.Start();
            var events = IxmeTia.SchedulerUtils.ScheduledEvent.GetAllEvents();
            Assert.Contains(events, e => e.Event == "notifychanged" && e.CrontabEnabled && e.Minute == "15,45");
            // The startup events are compared as an ordered list.
            Assert.Equal(new[] { "cleantables", "portalchanged", "notifychanged", "GTLconfigurationchanged", "HM3configurationchanged", "cleantemp" },
                IxmeTia.SchedulerUtils.ScheduledEvent.GetAllStartupEvents().Select(e => e.Event).ToArray());
        }

        [Fact]
        public void WindowsManagerOpensWindowsAndRefusesOtherTypes()
        {
            using (WindowHost host = new WindowHost())
            {
                Assert.True(host.Manager.ShowWindow(typeof(TandAMainUI), string.Empty, null));
                Assert.IsType<TandAMainUI>(host.Current);
                // A plain Form is refused and the current window stays the same.
                Assert.False(host.Manager.ShowWindow(typeof(Form), string.Empty, null));
                Assert.IsType<TandAMainUI>(host.Current);
            }
        }
    }
}
