using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Threading;
using IxmeTia.Interfaces.GTL.Classes;
using IxmeTia.Interfaces.HM3.ClassDBWrappers;
using IxmeTia.Interfaces.HM3.Classes;
using IxmeTia.Interfaces.TandA.ClassDBWrappers;
using ZTConfiguration;
using ZTTransactions;
using ZTTransactions.ClassDbWrappers;
using ZTTransactions.Classes;
using ZTTransactions.HRPortal;
using ZTTransactions.Messages;
using ZTUtilities.VersioningControl;
using ZTUtilities.WebServiceHandling;
using Xunit;

namespace IxmeTia.Tests
{
    /// <summary>
    /// The transactions and messages engine with the portal stand-in: stamps, downloads posted as
    /// messages and carried out by MessagesReceiver, the status of replies and of a portal that is down.
    /// </summary>
    public class PortalEngineTests
    {
        private const string NS = "ZTTransactions";
        /// <summary>
        /// A shared bare success reply with null data, serialized to JSON by PortalStandIn.Reply,
        /// for keep-alive and stamp replies that need no payload.
        /// </summary>
        private static readonly object Ok = new { Status = "OK", Data = (object)null };

        /// <summary>
        /// Polls every 100 ms for up to 15 seconds, then asserts the condition once more, so one
        /// that turns true right at the limit still passes and one that never does fails with
        /// "timed out". An exception thrown by the condition is not caught and fails the test at
        /// once.
        /// </summary>
        private static void WaitFor(Func<bool> condition)
        {
            DateTime limit = DateTime.Now.AddSeconds(15);
            while (!condition() && DateTime.Now < limit)
                Thread.Sleep(100);
            Assert.True(condition(), "timed out");
        }

        /// <summary>
        /// Looks in the one-second window from the given time for the ticket's transaction; Single
        /// throws on none or more than one, so the waits that call it need the transaction already
        /// stored and only watch its Sent flag.
        /// </summary>
        private static Transaction Stamp(string idTicket, DateTime time)
        {
            return TransactionDbWrapper.GetBetween(time, time.AddSeconds(1)).Single(t => t.IdTicket == idTicket);
        }

        [Fact]
        public void StampReachesThePortalAndIsMarkedSent()
        {
            PortalStandIn.Reset();
            PortalStandIn.Reply(NS, "ztt_keepalive", Ok);
            PortalStandIn.Reply(NS, "ztt_stamp", Ok);
            DateTime time = DateTime.Today.AddHours(2);

            // The true result is asserted, but Sent is then polled rather than checked at once.
            Assert.True(ZTTransactionsManager.SendTransaction("E3000001", "MAL", Direction.OUT, time));

            WaitFor(() => Stamp("E3000001", time).Sent);
            // Expects the stamp call's parameters in this order: the ticket, "2" for this OUT
            // stamp, the time formatted to the second, and the second string passed to
            // SendTransaction.
            Assert.Contains(PortalStandIn.Calls("ztt_stamp"), p => p.SequenceEqual(new[] { "E3000001", "2", time.ToString("yyyy-MM-dd HH:mm:ss"), "MAL" }));
            Assert.Equal(ConnectionStatus.online, ZTotemConnectionStatus.Status);
        }

        [Fact]
        public void StampRefusedByThePortalStaysUnsentAndGoesFirstNextRound()
        {
            PortalStandIn.Reset();
            PortalStandIn.Reply(NS, "ztt_keepalive", Ok);
            PortalStandIn.Reply(NS, "ztt_stamp", new { Status = "KO", ErrorCode = 9, ErrorDescription = "busy" });
            DateTime time = DateTime.Today.AddHours(3);

            ZTTransactionsManager.SendTransaction("E3000002", string.Empty, Direction.IN, time);
            WaitFor(() => PortalStandIn.Calls("ztt_stamp").Any(p => p[0] == "E3000002"));
            Assert.False(Stamp("E3000002", time).Sent);

            PortalStandIn.Reply(NS, "ztt_stamp", Ok);
            ZTTransactionsManager.SendTransaction("E3000003", string.Empty, Direction.IN, time.AddMinutes(1));
            WaitFor(() => Stamp("E3000003", time.AddMinutes(1)).Sent);
            Assert.True(Stamp("E3000002", time).Sent);
            // Keeps only this test's tickets and compares the last three calls: the refused
            // attempt, then the retry of E3000002 ahead of the newer E3000003, which is how the
            // test shows the unsent stamp goes first.
            List<string> sent = PortalStandIn.Calls("ztt_stamp").Select(p => p[0]).Where(t => t.StartsWith("E30000")).ToList();
            Assert.Equal(new[] { "E3000002", "E3000002", "E3000003" }, sent.Skip(sent.Count - 3));
        }

        [Fact]
        public void SubjectsChangedFillsSubjectsAndBadgesThroughTheMessagesReceiver()
        {
            PortalStandIn.Reset();
            PortalStandIn.Reply(NS, "ztt_subjects", new { Status = "OK", Data = new[] { new { IdSubcomp = "3", IdSubject = "77", Surname = "Verdi", Name = "Ada" } } });
            PortalStandIn.Reply(NS, "ztt_badges", new { Status = "OK", Data = new[] { new { IdTicket = "00E377", IdSubcomp = "3", IdSubject = "77", Ok = true, OkPres = true } } });

            // Posting the message is the only trigger, so the badge is polled for until the
            // receiver's work shows up in the view.
            Assert.True(MessagesTable.EnqueueMessage(Message.AutoPosted("subjectschanged")));

            WaitFor(() => SubjectsBadgesViewDBWrapper.GetOneByIdTicket("00E377") != null);
            Assert.Equal("Verdi", SubjectsBadgesViewDBWrapper.GetOneByIdTicket("00E377").Surname);
        }

        [Fact]
        public void KoReplyBecomesErrorWithTheServerCode()
        {
            PortalStandIn.Reset();
            PortalStandIn.Reply("GTLTotem", "htws_fgetconfiguration", new { Status = "KO", ErrorCode = 1, ErrorDescription = "terminal in study" });

            ZTWBSResponse<GTLGeneralConfiguration> answer = GTLConfiguration.GetConfiguration();

            // A KO reply maps to StatusValues.ERROR, with the server's error code and description
            // carried into ErrorCode and Message.
            Assert.Equal(StatusValues.ERROR, answer.Status);
            Assert.Equal(1, answer.ErrorCode);
            Assert.Equal("terminal in study", answer.Message);
        }

        [Fact]
        public void PortalDownGivesTheConnectionFailureStatus()
        {
            PortalStandIn.Reset();
            PortalStandIn.Stop();
            try
            {
                // An unreachable portal gives GenericWebServiceException rather than ERROR, the
                // test connection fails and sets the terminal offline, and registration returns a
                // non-zero result.
                Assert.Equal(StatusValues.GenericWebServiceException, GTLConfiguration.GetConfiguration().Status);
                string error = string.Empty;
                Assert.False(ZTTransactionsManager.HRPortalTestConnection(ref error));
                Assert.Equal(ConnectionStatus.offline, ZTotemConnectionStatus.Status);
                Assert.NotEqual(0, Registration.TryTerminalRegistration(out error));
            }
            finally
            {
                PortalStandIn.Reset();
            }
        }

        [Fact]
        public void HM3DeliveryDownloadAsksForTheTerminalLanguage()
        {
            PortalStandIn.Reset();
            // Saves the base language so the finally block can restore it; the test sets it to ENG
            // and expects that value in the reserve request.
            string language = Configuration.GetValue(SectionDef.APP_LANGUAGES, ParamDef.BASELANG);
            Configuration.SetParameterValue(SectionDef.APP_LANGUAGES, ParamDef.BASELANG, "ENG", Configuration.EditSources.Application);
            // A default canteen row is added for the download and deleted by its code in the
            // finally block.
            HM3CanteenDbWrapper.Insert(new[] { new HM3Canteen { Code = "E3C", Description = "Engine test", IsDefault = true } }, false);
            try
            {
                MessagesTable.EnqueueMessage(Message.AutoPosted("HM3deliverydownload"));

                WaitFor(() => PortalStandIn.Calls("hptm_fwsgetreserve_d").Count > 0);
                Assert.Equal("ENG", PortalStandIn.Calls("hptm_fwsgetreserve_d")[0][2]);
            }
            finally
            {
                Configuration.SetParameterValue(SectionDef.APP_LANGUAGES, ParamDef.BASELANG, language, Configuration.EditSources.Application);
                using (SQLiteCommand command = new SQLiteCommand("DELETE FROM HM3_CANTEENS WHERE CODCANTEEN = @code", SQLiteDBManager.SQLiteDatabase.Connection))
                {
                    command.Parameters.AddWithValue("@code", "E3C");
                    command.ExecuteNonQuery();
                }
            }
        }

        [Fact]
        public void GtlEntitiesChangedDownloadsBothEntityTables()
        {
            PortalStandIn.Reset();

            MessagesTable.EnqueueMessage(Message.AutoPosted("GTLentitieschanged"));

            // Waits on the relations call only; the attributions call is checked right after
            // without a wait, so it must already be logged by then, and exactly once.
            WaitFor(() => PortalStandIn.Calls("htws_fgetentityrelations").Count > 0);
            Assert.Single(PortalStandIn.Calls("htws_fgetentityattributions"));
        }

        [Fact]
        public void PortalChangedStoresTheAnnouncedWebApps()
        {
            PortalStandIn.Reset();
            PortalStandIn.Reply(NS, "ztt_keepalive", Ok);
            PortalStandIn.Reply(NS, "ztt_webapps", new { Status = "OK", Data = new[] { new { WebApplication = "VCH", Path = "/VCH", Version = "6.9.1" } } });

            ApplicationInfo before = ApplicationInfoDictionary.GetApplicationInfo(WebApp.VCH);
            try
            {
                MessagesTable.EnqueueMessage(Message.AutoPosted("portalchanged"));

                WaitFor(() => ApplicationInfoDictionary.GetApplicationInfo(WebApp.VCH)?.Version == "6.9.1");
                // Expected: 6.9.1 becomes 060901, each dotted part two digits wide.
                Assert.Equal("060901", ApplicationInfoDictionary.GetApplicationInfo(WebApp.VCH).NormalizedVersion);
            }
            finally
            {
                if (before != null)
                    ApplicationInfoDictionary.Save(before);
            }
        }

        [Fact]
        public void ModuleVariantFollowsTheAnnouncedWebAppVersion()
        {
            PortalStandIn.Reset();
            PortalStandIn.Reply(NS, "ztt_keepalive", Ok);
            HRUser user = Users.Anna();
            user.Modules.Add("GT4TR");
            user.Badge.OkProd = true;
            ApplicationInfo before = ApplicationInfoDictionary.GetApplicationInfo(WebApp.GTL);
            try
            {
                // With the same user, announcing GTL 6.3.2 gives variant 1 and 6.3.1 gives variant
                // 0, while the check reports MISSING_LICENSE both times, so only the variant
                // follows the version.
                Assert.Equal(1, VariantWhenAnnounced(user, "6.3.2"));
                Assert.Equal(0, VariantWhenAnnounced(user, "6.3.1"));
            }
            finally
            {
                if (before != null)
                    ApplicationInfoDictionary.Save(before);
            }
        }

        /// <summary>
        /// Announces one GTL version, posts portalchanged and waits until that version is stored.
        /// It then runs the licence check, asserts MISSING_LICENSE and returns the variant the
        /// check set.
        /// </summary>
        private static int VariantWhenAnnounced(HRUser user, string gtlVersion)
        {
            PortalStandIn.Reply(NS, "ztt_webapps", new { Status = "OK", Data = new[] { new { WebApplication = "GTL", Path = "/GTL", Version = gtlVersion } } });
            MessagesTable.EnqueueMessage(Message.AutoPosted("portalchanged"));
            WaitFor(() => ApplicationInfoDictionary.GetApplicationInfo(WebApp.GTL)?.Version == gtlVersion);

            int variant;
            bool needPin;
            Assert.Equal(IxmeTia.Licensing.ApplicationModuleLicenseCheckResult.MISSING_LICENSE,
                IxmeTia.Licensing.ApplicationModuleLicense.CheckLicense(GenericModuleID.GTL_TRANSACTION, user, true, out variant, out needPin));
            return variant;
        }

        [Fact]
        public void CheckBadgeGivesThePortalUserOrBadgeNotFound()
        {
            PortalStandIn.Reset();
            PortalStandIn.Reply(NS, "ztt_checkbadge", new
            {
                Status = "OK",
                Data = new
                {
                    Subject = new { IdSubcomp = "3", IdSubject = "78", Surname = "Neri", Name = "Ugo" },
                    Badge = new { IdTicket = "00E378", Ok = true },
                    Employee = new { IdCompany = "1", IdEmploy = "501" },
                    LoginData = new { SPContext = new { Company = "1", User = "neri", Session = "s1" }, Language = "ENG" },
                    Modules = new[] { "TandA", "HM3" },
                },
            });

            ZTWBSResponse<HRUser> answer = CheckBadge.CheckHRPortalBadge("00E378");

            // FormalName puts the surname before the name.
            Assert.Equal("Neri Ugo", answer.DataContent.Subject.FormalName);
            Assert.Equal("s1", answer.DataContent.LoginData.SPContext.Session);
            Assert.Equal(new[] { "TandA", "HM3" }, answer.DataContent.Modules);
            Assert.Equal(new[] { "00E378" }, PortalStandIn.Calls("ztt_checkbadge").Single());

            // A KO reply here, unlike the configuration service's, comes back as GENERIC_ERROR.
            PortalStandIn.Reply(NS, "ztt_checkbadge", new { Status = "KO", ErrorCode = 404, ErrorDescription = "unknown badge" });
            Assert.Equal(StatusValues.GENERIC_ERROR, CheckBadge.CheckHRPortalBadge("00E379").Status);
        }
    }
}
