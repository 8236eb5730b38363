// Stand-in for the maker's ZTTransactions manager: stores badge stamps in the TRANSACTIONS table,
// sends them to the HR portal in the background, keeps the connection status, and handles the
// queued messages (table downloads, cleaning, restarts) by raising the library's events.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using ZTTransactions.ClassDbWrappers;
using ZTTransactions.Classes;
using ZTTransactions.HRPortal;
using ZTTransactions.Messages;
using ZTUtilities.Logging;
using ZTUtilities.VersioningControl;
using ZTUtilities.WebServiceHandling;

namespace ZTTransactions
{
    /// <summary>
    /// Which server the T&amp;A client talks to.
    /// </summary>
    public enum TandAClientMode
    {
        None = 0,
        HRPortal = 1,
        X9 = 2,
    }

    public class AsyncDataReceivedEventArgs : EventArgs
    {
        public List<Subject> Subjects { get; set; }
        public List<Badge> Badges { get; set; }
        public List<WhiteListedBadge> WhiteListedBadges { get; set; }
        public List<Reason> Reasons { get; set; }
        public List<Alarm> Alarms { get; set; }
        public List<Holiday> Holidays { get; set; }

        /// <summary>
        /// True when the lists only add to what the terminal holds; false when they replace it.
        /// </summary>
        public bool IsIncremental { get; set; }
    }

    public static class ZTTransactionsManager
    {
        public delegate void AsyncDataReceivedEventHandler(object sender, AsyncDataReceivedEventArgs e);

        /// <summary>
        /// Raised on the worker thread when tables have been downloaded from the server.
        /// </summary>
        public static event AsyncDataReceivedEventHandler AsyncDataReceivedFromServer;

        private const int MAX_STAMPS_PER_SEND = 50;
        private const int CLEAN_SENT_STAMPS_AFTER_DAYS = 60;
        private const int TEMP_FILES_MAX_AGE_HOURS = 1;

        private static readonly object sync = new object();
        private static readonly AutoResetEvent sendNow = new AutoResetEvent(false);
        private static Thread messagesThread;
        private static Thread senderThread;
        private static volatile bool running;

        static ZTTransactionsManager()
        {
            CurrentMode = TandAClientMode.HRPortal;
            SendIntervalSeconds = 60;
        }

        public static TandAClientMode CurrentMode { get; set; }

        /// <summary>
        /// Seconds between two rounds of keep-alive and sending of buffered stamps.
        /// </summary>
        public static int SendIntervalSeconds { get; set; }

        public static bool IsRunning
        {
            get { return running; }
        }

        public static void Start()
        {
            lock (sync)
            {
                if (running)
                    return;
                TransactionDbWrapper.CreateTable();
                running = true;
                messagesThread = new Thread(MessagesLoop) { IsBackground = true, Name = "ZTTransactions messages" };
                senderThread = new Thread(SenderLoop) { IsBackground = true, Name = "ZTTransactions sender" };
                messagesThread.Start();
                senderThread.Start();
            }
        }

        public static void Stop()
        {
            lock (sync)
            {
                if (!running)
                    return;
                running = false;
                MessagesTable.WakeUp();
                sendNow.Set();
                messagesThread.Join(5000);
                senderThread.Join(5000);
                messagesThread = null;
                senderThread = null;
            }
        }

        /// <summary>
        /// Stores a stamp; the sender thread forwards it to the HR portal. False when it could not be stored.
        /// </summary>
        public static bool SendTransaction(string idTicket, string codReason, Direction direction, DateTime timeStamp)
        {
            try
            {
                Transaction transaction = new Transaction()
                {
                    IdTicket = idTicket,
                    CodReason = codReason ?? string.Empty,
                    Direction = direction,
                    TimeStamp = timeStamp,
                };
                TransactionDbWrapper.CreateTable();
                TransactionDbWrapper.Insert(transaction);
                LogWriter.WriteLogEntry("Stamp stored: " + transaction);
                sendNow.Set();
                return true;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntryUnexpectedException(ex, "error storing stamp");
                return false;
            }
        }

        public static bool HRPortalTestConnection(ref string error)
        {
            string message;
            bool connected = HRPortalKeepAlive.Check(out message);
            error = message ?? string.Empty;
            return connected;
        }

        /// <summary>
        /// Connected when the configured Z-Gate address answers HTTP (any status); not connected when nothing answers.
        /// </summary>
        public static bool ZGateTestConnection(ref string error)
        {
            string url = ZTConfiguration.Configuration.GetValue(ZTConfiguration.SectionDef.ZGATE_CONNECTION, ZTConfiguration.ParamDef.ZG_MASTER_URL);
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Timeout = WBSClient.ConnectionTimeout();
                IWebProxy proxy = ZTUtilities.Utility.WebProxyManager.GetProxy();
                if (proxy != null)
                    request.Proxy = proxy;
                using (request.GetResponse())
                {
                }
            }
            catch (WebException ex) when (ex.Response != null)
            {
                ex.Response.Close();
            }
            catch (Exception ex)
            {
                error = "Z-Gate not connected - " + ex.Message;
                return false;
            }
            error = "Z-Gate connected";
            return true;
        }

        #region Sender

        private static void SenderLoop()
        {
            while (running)
            {
                try
                {
                    string error;
                    if (HRPortalKeepAlive.Check(out error))
                        SendStoredStamps();
                    MessagesEventNotifiers.RaiseSendBuffered();
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntryUnexpectedException(ex, "error sending stamps");
                }
                sendNow.WaitOne(Math.Max(1, SendIntervalSeconds) * 1000);
            }
        }

        private static void SendStoredStamps()
        {
            foreach (Transaction transaction in TransactionDbWrapper.GetNotSent(MAX_STAMPS_PER_SEND))
            {
                ZTWBSResponse<object> answer = PortalLink.Call(PortalLink.SERVICE_STAMP, transaction.IdTicket, (int)transaction.Direction,
                    transaction.TimeStamp, transaction.CodReason);
                if (answer.Status != StatusValues.OK)
                {
                    LogWriter.WriteLogEntry("Stamp not sent (" + answer.Message + "): " + transaction);
                    return;
                }
                TransactionDbWrapper.MarkSent(transaction.IdTransaction, DateTime.Now);
            }
        }

        #endregion

        #region Messages

        private static void MessagesLoop()
        {
            while (running)
            {
                Message message = MessagesTable.Dequeue(1000);
                if (message == null || !running)
                    continue;
                try
                {
                    HandleMessage(message.Name);
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntryUnexpectedException(ex, "error handling message " + message.Name);
                }
            }
        }

        private static void HandleMessage(string name)
        {
            LogWriter.WriteLogEntry("Handling message: " + name);
            switch (name)
            {
                case "subjectschanged":
                    Download(PortalLink.SERVICE_SUBJECTS, (List<Subject> list, AsyncDataReceivedEventArgs e) => e.Subjects = list);
                    Download(PortalLink.SERVICE_BADGES, (List<Badge> list, AsyncDataReceivedEventArgs e) => e.Badges = list);
                    break;
                case "whitelistchanged":
                    Download(PortalLink.SERVICE_WHITELIST, (List<WhiteListedBadge> list, AsyncDataReceivedEventArgs e) => e.WhiteListedBadges = list);
                    break;
                case "reasonschanged":
                    Download(PortalLink.SERVICE_REASONS, (List<Reason> list, AsyncDataReceivedEventArgs e) => e.Reasons = list);
                    break;
                case "alarmschanged":
                    Download(PortalLink.SERVICE_ALARMS, (List<Alarm> list, AsyncDataReceivedEventArgs e) => e.Alarms = list);
                    break;
                case "holidayschanged":
                    Download(PortalLink.SERVICE_HOLIDAYS, (List<Holiday> list, AsyncDataReceivedEventArgs e) => e.Holidays = list);
                    break;
                case "notifychanged":
                    ZTWBSResponse<List<PendingNotification>> notifications = PortalLink.Call<List<PendingNotification>>(PortalLink.SERVICE_NOTIFICATIONS);
                    if (notifications.Status == StatusValues.OK)
                        MessagesEventNotifiers.RaiseNotifyChanged(notifications.DataContent ?? new List<PendingNotification>());
                    else
                        LogWriter.WriteLogEntry("notifychanged: " + notifications.Message);
                    break;
                case "GTLconfigurationchanged":
                    MessagesEventNotifiers.RaiseGTLDownloadTable("CONFIGURATIONS");
                    break;
                case "GTLemployeeschanged":
                    MessagesEventNotifiers.RaiseGTLDownloadTable("EMPLOYEES");
                    break;
                case "GTLentitieschanged":
                    MessagesEventNotifiers.RaiseGTLDownloadTable("ENTITY_ATTRIBUTIONS");
                    MessagesEventNotifiers.RaiseGTLDownloadTable("ENTITY_RELATIONS");
                    break;
                case "HM3configurationchanged":
                    MessagesEventNotifiers.RaiseHM3DownloadTable("run HM3 configuration download");
                    break;
                case "HM3deliverydownload":
                    MessagesEventNotifiers.RaiseHM3DownloadTable("run HM3 delivery data download");
                    break;
                case "cleantables":
                    TransactionDbWrapper.DeleteSentBefore(DateTime.Now.AddDays(-CLEAN_SENT_STAMPS_AFTER_DAYS));
                    MessagesEventNotifiers.RaiseCleanBufferedTransactions();
                    break;
                case "cleantemp":
                    CleanTempFolder();
                    break;
                case "portalchanged":
                    string error;
                    if (HRPortalKeepAlive.Check(out error))
                        RefreshWebApps();
                    break;
                case "registerterminal":
                    string registrationError;
                    int result = Registration.TryTerminalRegistration(out registrationError);
                    LogWriter.WriteLogEntry("Terminal registration: " + result + " " + registrationError);
                    break;
                case "restartapplication":
                    ZTUtilities.Utility.WinCE.RebootApplication();
                    break;
                case "restartterminal":
                    ZTUtilities.Utility.WinCE.RebootTerminal();
                    break;
                case "poweroff":
                    ZTUtilities.Utility.WinCE.PowerOffTerminal();
                    break;
                default:
                    LogWriter.WriteLogEntry("Unknown message ignored: " + name);
                    break;
            }
        }

        /// <summary>
        /// Downloads one full table and hands it to the program through AsyncDataReceivedFromServer.
        /// </summary>
        private static void Download<T>(string service, Action<List<T>, AsyncDataReceivedEventArgs> fill)
        {
            ZTWBSResponse<List<T>> answer = PortalLink.Call<List<T>>(service);
            if (answer.Status != StatusValues.OK)
            {
                LogWriter.WriteLogEntry(service + " not downloaded: " + answer.Message);
                return;
            }
            AsyncDataReceivedEventArgs args = new AsyncDataReceivedEventArgs() { IsIncremental = false };
            fill(answer.DataContent ?? new List<T>(), args);
            AsyncDataReceivedEventHandler handlers = AsyncDataReceivedFromServer;
            if (handlers != null)
                handlers(null, args);
        }

        /// <summary>
        /// Stores the web apps (path and version) the portal announces, for the web-service clients.
        /// </summary>
        private static void RefreshWebApps()
        {
            ZTWBSResponse<List<ApplicationInfo>> answer = PortalLink.Call<List<ApplicationInfo>>(PortalLink.SERVICE_WEBAPPS);
            if (answer.Status != StatusValues.OK)
            {
                LogWriter.WriteLogEntry(PortalLink.SERVICE_WEBAPPS + " not downloaded: " + answer.Message);
                return;
            }
            foreach (ApplicationInfo info in answer.DataContent ?? new List<ApplicationInfo>())
                ApplicationInfoDictionary.Save(info);
        }

        private static void CleanTempFolder()
        {
            string folder = CommonUtilities.ConstantValues.Cvd.DIR_APP_TEMP;
            if (!Directory.Exists(folder))
                return;
            DateTime limit = DateTime.Now.AddHours(-TEMP_FILES_MAX_AGE_HOURS);
            foreach (string file in Directory.GetFiles(folder))
            {
                try
                {
                    if (File.GetLastWriteTime(file) < limit)
                        File.Delete(file);
                }
                catch (IOException)
                {
                    // in use: left for the next round
                }
            }
        }

        #endregion
    }
}
