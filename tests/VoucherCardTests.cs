/*
 * Drives the meal-voucher window end to end against the terminal's own badge reader. Each test
 * writes a card file, then opens EDENREDMainUI through a VoucherHost that switches the internal
 * reader to a 20-character RFID badge. It queues a card-server reply with PortalStandIn and pushes
 * a badge read, so the window reads the card file and calls the server. Assertions check the
 * window labels, the rewritten card fields and the JSON requests PortalStandIn recorded. The reply
 * must be queued before ReadCard, and VoucherHost must be disposed so the reader settings and card
 * file do not leak into later tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CommonUtilities.BSP;
using CommonUtilities.SmartCard;
using IxmeTia.Applications.VELTALIX;
using IxmeTia.BadgeReader;
using IxmeTia.HostApplication;
using Newtonsoft.Json.Linq;
using ZTConfiguration;
using ZTGraphicLib.Controls;
using ZTTransactions.Classes;
using Xunit;

namespace IxmeTia.Tests
{
    /// <summary>
    /// Meal-voucher card: EDENREDMainUI opened as the module registry opens it (user, app data, card),
    /// the card read through the terminal's own reader (card stand-in file), the card server on the portal stand-in.
    /// </summary>
    public class VoucherCardTests
    {
        /// <summary>
        /// Twenty characters long, matching the BadgeIDTicket_Length of 20 that VoucherHost sets;
        /// it is both the default login card and the card that is read.
        /// </summary>
        private const string Raw = "E0040150A1B2C3D40001";
        /// <summary>
        /// Backslashes become forward slashes, the same form as the "/Flash Disk" paths the
        /// terminal start-up uses.
        /// </summary>
        private static readonly string CardFile = SmartCard_EDENRED.CARD_FILE.Replace('\\', '/');

        /// <summary>
        /// Expiry dates are built relative to the run day as yyyyMMdd, so the "still valid" and
        /// "expired" cases hold whenever the tests run.
        /// </summary>
        private static string Future(int months)
        {
            return DateTime.Today.AddMonths(months).ToString("yyyyMMdd");
        }

        /// <summary>A card with counters 10 / 20, one carnet and two payments.</summary>
        private static void PutCard(params string[] extra)
        {
            // File.WriteAllLines fails if the folder is absent, so the folder is created first.
            Directory.CreateDirectory(Path.GetDirectoryName(CardFile));
            // Extra lines go after the base ones, which lets a test add carnets (F0602.n) or
            // payments (F0015.n) next to the existing ones.
            File.WriteAllLines(CardFile, new[]
            {
                "VERSION=1.2",
                "F0011=0;000123;1234567890123456;0",
                "F0012=00042;ROSSI ANNA",
                "F0013=00000010202401011200" + "0000000001000100",
                "F0601=2024010120301231" + "20240101" + "000020",
                "F0602.1=C100;5.29;" + Future(6) + ";10;20",
                "F0015.1=202403011230;Bar Centrale;Via Roma 1;R;CARD",
                "F0015.2=202403021300;Mensa Nord;Via Po 2;R;CARD",
            }.Concat(extra));
        }

        private static Dictionary<string, string> Card()
        {
            // Each line is split at its first '=' only, so values that contain '=' survive intact;
            // a repeated key would make ToDictionary throw.
            return File.ReadAllLines(CardFile).Select(l => l.Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => p[1]);
        }

        /// <summary>The card server's reply: a CVO detail (fields separated by '|', ending with one).</summary>
        private static void ReplyCvo(string cvo)
        {
            // Registers the reply that the next "operazioneOnline" request to "Edenred" gets; the
            // detail travels as Base64 of UTF-8 text.
            PortalStandIn.Reply("Edenred", "operazioneOnline", new
            {
                codRisposta = "0",
                descRisposta = "OK",
                codAutorizzazione = "123",
                dataOraOperazione = "20240131123000",
                tipoDatiDettaglio_r = "CVO",
                datiDettaglio_r = Convert.ToBase64String(Encoding.UTF8.GetBytes(cvo)),
            });
        }

        private static string Cvo(string auth, string app, string parameters, string carnets)
        {
            // Items are counted by their trailing ';'. For example, "DEV…;" gives 1 parameter and
            // three carnets give 3, producing the fields "2", "01" and "003".
            int nParams = parameters.Count(c => c == ';');
            int nCarnets = carnets.Count(c => c == ';');
            // The flag field is "2" when any parameter or carnet is present and "0" when both
            // lists are empty.
            return string.Join("|", "000123", "1234567890123456", auth, app, "OK", nParams + nCarnets > 0 ? "2" : "0",
                nParams.ToString("00"), parameters, nCarnets.ToString("000"), carnets, "GRP", "R", "AMB") + "|";
        }

        private static JObject[] CardServerCalls()
        {
            // Only the first recorded argument of each call is parsed, as the JSON request body.
            return PortalStandIn.Calls("operazioneOnline").Select(p => JObject.Parse(p[0])).ToArray();
        }

        private static string Decoded(JObject call, string field)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String((string)call[field]));
        }

        /// <summary>The voucher window opened as the registry opens it, with the terminal's internal reader on.</summary>
        private sealed class VoucherHost : IDisposable
        {
            public readonly FormWindowHost Host = new FormWindowHost();
            private readonly string technology;
            private readonly string ticketLength;

            public VoucherHost(string loginRaw = Raw)
            {
                // Clears earlier replies and recorded calls so CardServerCalls sees only this
                // test's traffic.
                PortalStandIn.Reset();
                // The current reader settings are saved here so Dispose can put them back.
                technology = Configuration.GetValue(SectionDef.INTERNALREADER, ParamDef.BadgeTechnology);
                ticketLength = Configuration.GetValue(SectionDef.INTERNALREADER, ParamDef.BadgeIDTicket_Length);
                Configuration.SetParameterValue(SectionDef.INTERNALREADER, ParamDef.BadgeTechnology, "RFID433MHz", Configuration.EditSources.Application);
                Configuration.SetParameterValue(SectionDef.INTERNALREADER, ParamDef.BadgeIDTicket_Length, "20", Configuration.EditSources.Application);
                // The readers are reloaded so the changed technology and length take effect before
                // reading starts.
                BadgeReaders.LoadBadgeReaders();
                BadgeReaders.StartReading();

                HRUser user = new HRUser(new Badge { IdTicket = "00042" }, new Subject { IdSubcomp = "1", IdSubject = "42" }, null);
                // The login card is set on the user; a different value here makes the later read
                // count as another card.
                user.SetEDENRED(loginRaw, true);
                HRAppData appData = new HRAppData(false) { ApplicationName = "EDENRED" };
                // The same argument order (user, app data, card) is passed as the registry uses;
                // ShowWindow returning false fails the test immediately.
                Assert.True(Host.Manager.ShowWindow(typeof(EDENREDMainUI), string.Empty, new object[] { user, appData, new SmartCard_EDENRED(0) }));
                // Pumps pending messages so the window finishes loading before any read.
                Application.DoEvents();
            }

            public ZTBaseWindow Window { get { return Host.Current; } }

            public string Text(string name)
            {
                // Single throws if the name matches no control or more than one.
                return Window.Controls.Find(name, true).Single().Text;
            }

            /// <summary>Puts the card on the internal reader and waits until the window has handled it.</summary>
            public void ReadCard(string raw = Raw)
            {
                // Injects the raw badge as if it were read on the internal reader's socket.
                BspReaders.PushRead(READER_ID.TCP_SOCKET_IN, raw, 0);
                DateTime end = DateTime.Now.AddSeconds(20);
                // Polls for up to 20 seconds, pumping messages every 20 ms. It stops on either
                // outcome label; a timeout returns silently and the caller's assertions then fail.
                while (DateTime.Now < end && !Text("lblNotifications").StartsWith("Operation completed") && !Text("lblNotifications").StartsWith("Error"))
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
            }

            public void Dispose()
            {
                // Reading stops before the settings are restored and the readers are reloaded.
                // Only then are the window closed and the card file removed.
                BadgeReaders.StopReading();
                Configuration.SetParameterValue(SectionDef.INTERNALREADER, ParamDef.BadgeTechnology, technology, Configuration.EditSources.Application);
                Configuration.SetParameterValue(SectionDef.INTERNALREADER, ParamDef.BadgeIDTicket_Length, ticketLength, Configuration.EditSources.Application);
                BadgeReaders.LoadBadgeReaders();
                ((IDisposable)Host).Dispose();
                File.Delete(CardFile);
            }
        }

        [Fact]
        public void RechargeWritesParametersCarnetsAndCountersAndSendsRvcThenFdc()
        {
            PutCard();
            using (VoucherHost v = new VoucherHost())
            {
                // The reply carries one parameter (a device expiry 24 months ahead) and three
                // carnets: C100 already on the card plus C200 and C201.
                ReplyCvo(Cvo("01", "0600", "DEV" + Future(24) + ";", "C100,5.29," + Future(6) + ",10;C200,7.00," + Future(2) + ",5;C201,7.00," + Future(2) + ",3;"));
                // The transaction counter is read before the read so the RRN and the increments
                // below can be checked against it.
                int counter = Configuration.GetValueAsInt(SectionDef.EDENRED_SERVER_CONFIGURATION, ParamDef.EDENRED_TRANSACTION_COUNT);
                v.ReadCard();

                Assert.Equal("CARD RECHARGED !\n2 new carnets uploaded.", v.Text("lblErrors"));
                Dictionary<string, string> card = Card();
                // New carnets are expected to be appended after C100 with a last field of 0.
                Assert.Equal("C200;7.00;" + Future(2) + ";5;0", card["F0602.2"]);
                Assert.Equal("C201;7.00;" + Future(2) + ";3;0", card["F0602.3"]);
                // The expected F0601 combines the original start, the new device expiry, today's
                // date and a counter moved from 000020 to 000023.
                Assert.Equal("20240101" + Future(24) + DateTime.Today.ToString("yyyyMMdd") + "000023", card["F0601"]);
                // F0013's counter is expected to move from 10 to 13 and to carry today's date.
                Assert.StartsWith("00000013" + DateTime.Now.ToString("yyyyMMdd"), card["F0013"]);

                JObject[] calls = CardServerCalls();
                Assert.Equal(new[] { "RVC", "FDC" }, calls.Select(c => (string)c["tipoDatiDettaglio"]).ToArray());
                JObject rvc = calls[0];
                Assert.Equal("000123|1234567890123456|0|0000000000000000|", Decoded(rvc, "datiDettaglio"));
                string term = ((string)rvc["idTerminale"]);
                // The RRN is the terminal id, six zeros and the next counter padded to 18 digits;
                // a counter of 41 gives seventeen zeros then "42".
                Assert.Equal(term + "000000" + (counter + 1).ToString().PadLeft(18, '0'), (string)rvc["rrn"]);
                // The hash is the uppercase MD5 of terminal id, operation time and the prepaid
                // password, in that order.
                Assert.Equal(CommonUtilities.HashMD5.GetHashMD5(term + (string)rvc["dataOraOperazione"]
                    + Configuration.GetValue(SectionDef.EDENRED_SERVER_CONFIGURATION, ParamDef.EDENRED_SERVER_PREPAID_PWD)).ToUpper(), (string)rvc["hash"]);
                // After the two calls (RVC then FDC) the counter is expected to be two higher.
                Assert.Equal(counter + 2, Configuration.GetValueAsInt(SectionDef.EDENRED_SERVER_CONFIGURATION, ParamDef.EDENRED_TRANSACTION_COUNT));
                // The original operation is referenced by the reply's authorization "123" padded
                // to 12 digits, its timestamp and the authorization "01".
                Assert.Equal("2" + "000000" + "000000000123" + "20240131123000" + "01", (string)calls[1]["datiOperazioneOriginale"]);
                // The FDC detail lists every carnet: C100 with 1 and zeros, and the new ones with
                // 000022 and 000023.
                Assert.Equal("0|000021|03|C100,1,000000;C200,0,000022;C201,0,000023;|", Decoded(calls[1], "datiDettaglio"));
            }
        }

        [Fact]
        public void AnotherCardThanTheLoginOneIsRefused()
        {
            PutCard();
            using (VoucherHost v = new VoucherHost("E0040150A1B2C3D40002"))
            {
                v.ReadCard();
                Assert.Equal("you should read the same card used to access services menu", v.Text("lblErrors"));
                // A mismatched card is refused before any request reaches the card server.
                Assert.Empty(CardServerCalls());
            }
        }

        [Fact]
        public void CarnetBalanceGroupsCarnetsByValueAndExpiryWithoutExpiredOnes()
        {
            // C101 has the same value and expiry as C100, so it merges with it; C103 expired
            // yesterday, so it must not count.
            PutCard("F0602.2=C101;5.29;" + Future(6) + ";4;21", "F0602.3=C102;7.00;" + Future(6) + ";2;22",
                "F0602.4=C103;5.29;" + DateTime.Today.AddDays(-1).ToString("yyyyMMdd") + ";9;23");
            using (VoucherHost v = new VoucherHost())
            {
                ReplyCvo(Cvo("01", "0600", string.Empty, string.Empty));
                v.ReadCard();
                CarPickupTests.Click(v.Window, "btnSaldoCarnet");

                Assert.IsType<EDENREDCarnetBalanceUI>(v.Window);
                string[] rows = v.Window.Controls.Find("carnetQuantity", true).Select(q => q.Parent)
                    .Select(r => r.Controls["carnetValue"].Text + " x" + r.Controls["carnetQuantity"].Text).ToArray();
                // The 5.29 row is C100's 10 plus C101's 4 = 14, and C103's 9 is left out; the
                // format follows the current culture.
                Assert.Equal(new[] { 5.29m.ToString("#0.00 €") + " x14", 7m.ToString("#0.00 €") + " x2" }, rows);
            }
        }

        [Fact]
        public void PaymentHistoryListsTheCardPaymentsAndADragReachesTheLast()
        {
            PutCard("F0015.3=202403031300;Bar Sud;Via Po 9;R;CARD");
            using (VoucherHost v = new VoucherHost())
            {
                ReplyCvo(Cvo("01", "0600", string.Empty, string.Empty));
                v.ReadCard();
                CarPickupTests.Click(v.Window, "btnStoricoPagamenti");

                Assert.IsType<VELTALIXPaymentHistoryUI>(v.Window);
                Assert.Equal(new[] { "Bar Centrale", "Mensa Nord", "Bar Sud" }, v.Window.Controls.Find("operatorName", true).Select(c => c.Text).ToArray());
                Assert.Equal(new[] { "Via Roma 1", "Via Po 2", "Via Po 9" }, v.Window.Controls.Find("operatorAddress", true).Select(c => c.Text).ToArray());
                Control first = v.Window.Controls.Find("operatorName", true)[0].Parent, last = v.Window.Controls.Find("operatorName", true)[2].Parent;
                // The third row starts below the visible area, so the drag has something to
                // reveal.
                Assert.True(last.Bottom > last.Parent.ClientSize.Height);
                // The list has no scroll bar (NO_SCROLL): a drag up moves it, no further than its last payment.
                foreach (string step in new[] { "OnMouseDown", "OnMouseMove" })
                    typeof(Control).GetMethod(step, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(first, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, step == "OnMouseDown" ? 400 : 0, 0) });
                // A 400-pixel drag up is expected to stop once the last row's bottom sits exactly
                // at the client height.
                Assert.Equal(last.Parent.ClientSize.Height, last.Bottom);
            }
        }

        [Theory]
        [InlineData("00", "0600", "DEV20301231;", "card authorization denied")]
        [InlineData("01", "0100", "DEV20301231;", "invalid application ID")]
        [InlineData("01", "0600", "DEV2030;", "Application 600 parameter wrong length")]
        public void CvoRefusalsLeaveTheCardUntouchedAndSendNoFeedback(string auth, string app, string parameters, string error)
        {
            PutCard();
            // The whole file is kept so the refusal cases can check it is byte-for-byte unchanged.
            string before = File.ReadAllText(CardFile);
            using (VoucherHost v = new VoucherHost())
            {
                ReplyCvo(Cvo(auth, app, parameters, string.Empty));
                v.ReadCard();

                Assert.StartsWith("Error during card operations", v.Text("lblNotifications"));
                // The message may appear on screen or only in the log, so both are searched
                // together.
                Assert.Contains(error, v.Text("lblErrors") + File.ReadAllText("/Flash Disk/Logs/IxmeTia.log"));
                // Only RVC is sent, meaning no FDC feedback follows a refused CVO.
                Assert.Equal(new[] { "RVC" }, CardServerCalls().Select(c => (string)c["tipoDatiDettaglio"]).ToArray());
                Assert.Equal(before, File.ReadAllText(CardFile));
            }
        }

        [Fact]
        public void WithoutALicenceTheReaderAttachesNoVoucherCard()
        {
            Terminal.Start();
            // This test relies on the EDENRED licence being off after Terminal.Start.
            Assert.False(AppsLoader.OkEDENRED);
            PutCard();
            string codify = Configuration.GetValue(SectionDef.EXTERNALREADER, ParamDef.BadgeCodify);
            // The external reader's codify setting is switched to EDENRED; the finally block
            // restores it even if an assertion throws.
            Configuration.SetParameterValue(SectionDef.EXTERNALREADER, ParamDef.BadgeCodify, "EDENRED", Configuration.EditSources.Application);
            try
            {
                ZTBadgeReader reader = new ZTBadgeReader(SectionDef.EXTERNALREADER);
                BadgeRecord record;
                // Without the licence, MakeRecord throws instead of building a record.
                BadgeRecordException refused = Assert.Throws<BadgeRecordException>(() => reader.MakeRecord(Raw, 0, out record));
                Assert.Equal("Data decoding error from EDENRED", refused.Message);
            }
            finally
            {
                Configuration.SetParameterValue(SectionDef.EXTERNALREADER, ParamDef.BadgeCodify, codify, Configuration.EditSources.Application);
                File.Delete(CardFile);
            }
        }
    }
}
