// Stand-in for the maker's ZTTransactions message queue: named messages (posted by the scheduler or
// by screens) are queued and handled one at a time by the transactions manager's worker thread,
// which raises the matching events below.
using System;
using System.Collections.Generic;
using System.Threading;
using ZTTransactions.Classes;
using ZTUtilities.Logging;
using ZTUtilities.WebServiceHandling;

namespace ZTTransactions.Messages
{
    public class Message
    {
        public Message(string name, bool autoPosted)
        {
            Name = name;
            IsAutoPosted = autoPosted;
            PostedAt = DateTime.Now;
        }

        public string Name { get; private set; }
        public bool IsAutoPosted { get; private set; }
        public DateTime PostedAt { get; private set; }

        /// <summary>
        /// A message posted by the terminal itself (scheduler, screens) rather than by the server.
        /// </summary>
        public static Message AutoPosted(string name)
        {
            return new Message(name, true);
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// The queue of messages waiting to be handled, in posting order.
    /// </summary>
    public static class MessagesTable
    {
        private static readonly Queue<Message> queue = new Queue<Message>();

        public static bool EnqueueMessage(Message message)
        {
            if (message == null || string.IsNullOrEmpty(message.Name))
                return false;
            lock (queue)
            {
                queue.Enqueue(message);
                Monitor.PulseAll(queue);
            }
            LogWriter.WriteLogEntry("Message queued: " + message.Name);
            return true;
        }

        public static int Count
        {
            get { lock (queue) { return queue.Count; } }
        }

        /// <summary>
        /// Takes the oldest message, waiting up to timeoutMs for one; null when none came.
        /// </summary>
        internal static Message Dequeue(int timeoutMs)
        {
            lock (queue)
            {
                if (queue.Count == 0)
                    Monitor.Wait(queue, timeoutMs);
                return queue.Count > 0 ? queue.Dequeue() : null;
            }
        }

        /// <summary>
        /// Wakes a worker waiting in Dequeue (used when stopping).
        /// </summary>
        internal static void WakeUp()
        {
            lock (queue)
            {
                Monitor.PulseAll(queue);
            }
        }
    }

    /// <summary>
    /// Events raised while handling messages; the program subscribes to do the work of each table.
    /// </summary>
    public static class MessagesEventNotifiers
    {
        public delegate StatusValues PendingNotifyListDownload(List<PendingNotification> notifies);
        public delegate StatusValues GTLDownloadTable(string table);
        public delegate ZTWBSResponse<int> GTLTransactionSendEvent();
        public delegate StatusValues HM3DownloadTable(string table);
        public delegate ZTWBSResponse<int> HM3TransactionSendEvent();
        public delegate StatusValues CleanTransactions();
        public delegate void TableDownloadedNotifyResponse(StatusValues status, string table);

        public static event PendingNotifyListDownload NotifyChanged;
        public static event GTLDownloadTable GTLDownloadTableNotify;
        public static event GTLTransactionSendEvent SendBufferedGTLTransactions;
        public static event HM3DownloadTable HM3DownloadTableNotify;
        public static event HM3TransactionSendEvent SendBufferedHM3Transactions;
        public static event CleanTransactions CleanBufferedTransactions;
        public static event TableDownloadedNotifyResponse OnTableDownloadedNotifyResponse;

        internal static StatusValues RaiseNotifyChanged(List<PendingNotification> notifies)
        {
            return RaiseStatus(NotifyChanged, notifies);
        }

        internal static StatusValues RaiseGTLDownloadTable(string table)
        {
            StatusValues status = RaiseStatus(GTLDownloadTableNotify, table);
            RaiseTableDownloaded(status, table);
            return status;
        }

        internal static StatusValues RaiseHM3DownloadTable(string table)
        {
            StatusValues status = RaiseStatus(HM3DownloadTableNotify, table);
            RaiseTableDownloaded(status, table);
            return status;
        }

        internal static StatusValues RaiseCleanBufferedTransactions()
        {
            return RaiseStatus(CleanBufferedTransactions);
        }

        internal static void RaiseSendBuffered()
        {
            RaiseSend(SendBufferedGTLTransactions, "GTL");
            RaiseSend(SendBufferedHM3Transactions, "HM3");
        }

        /// <summary>
        /// Calls every subscriber; the result is the last failure, or OK when all succeeded.
        /// With no subscriber the request is reported as invalid.
        /// </summary>
        private static StatusValues RaiseStatus(Delegate handlers, params object[] args)
        {
            if (handlers == null)
                return StatusValues.InvalidRequest;
            StatusValues result = StatusValues.OK;
            foreach (Delegate handler in handlers.GetInvocationList())
            {
                try
                {
                    StatusValues status = (StatusValues)handler.DynamicInvoke(args);
                    if (status != StatusValues.OK)
                        result = status;
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntryUnexpectedException(ex, "message handler failed");
                    result = StatusValues.ServerError;
                }
            }
            return result;
        }

        private static void RaiseSend(Delegate handlers, string name)
        {
            if (handlers == null)
                return;
            foreach (Delegate handler in handlers.GetInvocationList())
            {
                try
                {
                    ZTWBSResponse<int> response = (ZTWBSResponse<int>)handler.DynamicInvoke();
                    if (response != null && response.Status == StatusValues.OK && response.DataContent > 0)
                        LogWriter.WriteLogEntry(string.Format("{0} buffered transactions sent: {1}", name, response.DataContent));
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntryUnexpectedException(ex, name + " buffered transactions not sent");
                }
            }
        }

        private static void RaiseTableDownloaded(StatusValues status, string table)
        {
            TableDownloadedNotifyResponse handlers = OnTableDownloadedNotifyResponse;
            if (handlers == null)
                return;
            foreach (TableDownloadedNotifyResponse handler in handlers.GetInvocationList())
            {
                try
                {
                    handler(status, table);
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntryUnexpectedException(ex, "download notification failed");
                }
            }
        }
    }
}
