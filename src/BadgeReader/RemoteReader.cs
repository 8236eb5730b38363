/*
 * Talks to one remote badge reader through four named message queues. Each queue name is a fixed
 * prefix plus the reader's MAC address with the non-hex characters removed. One process-wide queue
 * also carries reports of unknown readers. CreateQueues opens the per-reader queues and then
 * starts a poll timer, and CloseQueues stops that timer before closing them. On each tick at most
 * one keepalive-acknowledgement message is read and raised through MessageReceived, and the static
 * timer does the same for unknown readers through StaticMessageReceived. Badge reads are not
 * polled: callers pull them with GetRecordFromReaderQueue and answer through SendResponse.
 */
using System;
using System.Text.RegularExpressions;
using ZTUtilities.Queues;
using System.Runtime.CompilerServices;
using Microsoft.Win32;

using ZTTransactions.Classes;
using ZTUtilities;
using ZTUtilities.Timers;
using CommonUtilities;

namespace IxmeTia.BadgeReader
{
    public class RemoteReader
    {
        #region Static data

        /// <summary>
        /// These limits are read from the registry once, when the type is first used, and each
        /// falls back to its default if the key is missing. A registry value that is present but
        /// not numeric makes Convert.ToInt32 throw during type initialization.
        /// </summary>
        private static int MAX_QUEUE_MESSAGES = ReadReaderSetting("MsgQueueSize", 10);
        private static int MAX_MESSAGE_LENGTH = ReadReaderSetting("MessageLength", 1024);
        private static int READ_TIMEOUT = ReadReaderSetting("ReadTimeout", 5000);
        private static int WRITE_TIMEOUT = ReadReaderSetting("WriteTimeout", 1000);

        #endregion

        #region Constants

        /// <summary>
        /// Shared period for both the per-reader timer and the static timer.
        /// </summary>
        private const int TIMER_PERIOD = 500;
        /// <summary>
        /// Queue names join a prefix to MACAddress. For example, a reader built with "00:1A-2b"
        /// reads badges from "XONE_BADGE_READ_001A2b".
        /// </summary>
        private const string BADGE_READ_QUEUE_PREFIX = "XONE_BADGE_READ_";
        private const string ONLINE_ANSWER_QUEUE_PREFIX = "XONE_ONLINE_ANSWER_";
        private const string KEEPALIVE_ANSWER_QUEUE_PREFIX = "XONE_KEEPALIVE_ANSWER_";
        private const string KEEPALIVE_ACK_QUEUE_PREFIX = "XONE_KEEPALIVE_ACK_";
        private const string UNKNOWN_READERS_QUEUE_NAME = "XONE_UNKNOWN_READERS";
        private const string READERS_REGISTRY_KEY = "Parameters\\XoneRemoteReaders";

        #endregion
        
        #region Event Handlers
        public delegate void MessageReceivedEventHandler(RemoteReader sender, MessageReceivedEventArgs e);
        #endregion

        #region Events

        /// <summary>
        /// Instance subscribers hear only their own reader. The static delegate is shared by all
        /// readers and is raised with a null sender.
        /// </summary>
        private MessageReceivedEventHandler MessageReceivedEventDelegate;
        private static MessageReceivedEventHandler StaticMessageReceivedEventDelegate;

        public event MessageReceivedEventHandler MessageReceived
        {
            // Synchronized instance accessors lock on the reader, and the static ones lock on the
            // type, so concurrent subscribe and unsubscribe calls don't lose handlers.
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { MessageReceivedEventDelegate += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { MessageReceivedEventDelegate -= value; }
        }

        public static event MessageReceivedEventHandler StaticMessageReceived
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { StaticMessageReceivedEventDelegate += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { StaticMessageReceivedEventDelegate -= value; }
        }
        #endregion


        #region Properties
        public string MACAddress { get; private set; }
        /// <summary>
        /// Decides which answer queue SendResponse writes to.
        /// </summary>
        public RemoteReaderMode Mode { get; set; }
        public bool AllowBatch { get; set; }
        public bool Enabled { get; set; }
        public MessageQueue BadgeReadQueue { get; private set; }
        public MessageQueue OnlineAnswerQueue { get; private set; }
        public MessageQueue KeepaliveAnswerQueue { get; private set; }
        public MessageQueue KeepaliveAckQueue { get; private set; }
        public static MessageQueue UnknownReadersQueue { get; private set; }
        #endregion
        
        #region Methods
        /// <summary>
        /// Keeps only hex digits and does not change their case, so "aa-bb" and "AA-BB" produce
        /// different queue names.
        /// </summary>
        public RemoteReader(string macAddress)
        {
            this.MACAddress = Regex.Replace(macAddress, "[^0-9A-Fa-f]", string.Empty);
        }

        /// <summary>
        /// GetValue returns the default when the value name is absent. ToString then lets both
        /// string and DWORD registry values go through Convert.ToInt32.
        /// </summary>
        private static int ReadReaderSetting(string valueName, int defaultValue)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(READERS_REGISTRY_KEY))
            {
                if (key == null)
                {
                    return defaultValue;
                }
                return Convert.ToInt32(key.GetValue(valueName, defaultValue).ToString());
            }
        }

        /// <summary>
        /// This side reads the queues it consumes (badge reads and keepalive acks) and writes the
        /// answer queues. Polling starts only after all four queues are assigned, so tmr_Tick
        /// always finds KeepaliveAckQueue set.
        /// </summary>
        public void CreateQueues()
        {
            BadgeReadQueue = new MessageQueue(BADGE_READ_QUEUE_PREFIX + MACAddress, MessageQueueAccess.Read);
            BadgeReadQueue.Create(MAX_QUEUE_MESSAGES, MAX_MESSAGE_LENGTH);

            OnlineAnswerQueue = new MessageQueue(ONLINE_ANSWER_QUEUE_PREFIX + MACAddress, MessageQueueAccess.Write);
            OnlineAnswerQueue.Create(MAX_QUEUE_MESSAGES, MAX_MESSAGE_LENGTH);

            KeepaliveAnswerQueue = new MessageQueue(KEEPALIVE_ANSWER_QUEUE_PREFIX + MACAddress, MessageQueueAccess.Write);
            KeepaliveAnswerQueue.Create(MAX_QUEUE_MESSAGES, MAX_MESSAGE_LENGTH);

            KeepaliveAckQueue = new MessageQueue(KEEPALIVE_ACK_QUEUE_PREFIX + MACAddress, MessageQueueAccess.Read);
            KeepaliveAckQueue.Create(MAX_QUEUE_MESSAGES, MAX_MESSAGE_LENGTH);

            StartPollingQueues();
        }

        /// <summary>
        /// The unknown-readers queue is created only once per process. Later calls only restart the
        /// shared timer.
        /// </summary>
        public static void CreateStaticQueues()
        {
            if (UnknownReadersQueue == null)
            {
                UnknownReadersQueue = new MessageQueue(UNKNOWN_READERS_QUEUE_NAME, MessageQueueAccess.Read);
                UnknownReadersQueue.Create(MAX_QUEUE_MESSAGES, MAX_MESSAGE_LENGTH);
            }

            StartPollingStaticQueues();
        }

        /// <summary>
        /// Expects CreateQueues to have run, since it closes the queues that call assigns. The
        /// timer is stopped first so no tick reads from a closed acknowledgement queue.
        /// </summary>
        public void CloseQueues()
        {
            StopPollingQueues();
            BadgeReadQueue.Close();
            OnlineAnswerQueue.Close();
            KeepaliveAnswerQueue.Close();
            KeepaliveAckQueue.Close();
        }

        public static void CloseStaticQueues()
        {
            // Setting the queue to null lets a later CreateStaticQueues create a fresh one.
            StopPollingStaticQueues();
            if (UnknownReadersQueue != null)
            {
                UnknownReadersQueue.Close();
                UnknownReadersQueue = null;
            }
        }

        /// <summary>
        /// Returns false with BadgeRecord.Empty when the queue is empty, the read fails, the text
        /// doesn't match the expected layout, or the batch flag is 1. Only live reads (batch flag
        /// 0) become records.
        /// </summary>
        public bool GetRecordFromReaderQueue(out BadgeRecord record)
        {
            record = BadgeRecord.Empty;
            bool result;

            string badgeRecordMessage;

            if (BadgeReadQueue.CurrentMessages > 0)
            {
                result = BadgeReadQueue.Read(READ_TIMEOUT, out badgeRecordMessage);
                if (!result)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            // Expected layout: batch flag 0 or 1, a semicolon, 8 date digits, 6 time digits,
            // direction 0 or 1, a possibly empty alphanumeric reason, a non-empty alphanumeric
            // ticket, then the literal tail ",00,0,1,".
            Regex regEx = new Regex(@"^(?<batch>[0-1]);(?<date>[\d]{8}),(?<time>[\d]{6}),(?<direction>[0-1]),(?<reason>[0-9A-Za-z]*),(?<ticket>[0-9A-Za-z]+),00,0,1,$");

            Match m = regEx.Match(badgeRecordMessage);
            if (!m.Success)
            {
                return false;
            }

            if (m.Groups["batch"].Value == "1")
            {
                return false;
            }

            // Date and time are joined into 14 digits and parsed as yyyyMMddHHmmss. The direction
            // digit is cast straight to Direction. The regex guarantees digits but not a valid
            // calendar value.
            record = new BadgeRecord(
                m.Groups["ticket"].Value,
                DataParser.ParseExactDateTime((m.Groups["date"].Value + m.Groups["time"].Value), "yyyyMMddHHmmss"),
                (Direction)int.Parse(m.Groups["direction"].Value));

            return true;
        }

        /// <summary>
        /// In batch mode the answer goes to the keepalive-answer queue, and in every other mode to
        /// the online-answer queue. The return value is the write result.
        /// </summary>
        public bool SendResponse(string message)
        {
            if (Mode == RemoteReaderMode.Batch)
            {
                return KeepaliveAnswerQueue.Write(WRITE_TIMEOUT, message);
            }
            else
            {
                return OnlineAnswerQueue.Write(WRITE_TIMEOUT, message);
            }
        }

        /// <summary>
        /// The first call creates the timer and attaches tmr_Tick, and later calls only restart it,
        /// so the handler is attached once. Any exception is logged and reported as false.
        /// </summary>
        private bool StartPollingQueues()
        {
            try
            {
                if (pollTimer == null)
                {
                    pollTimer = new Timer(TIMER_PERIOD);
                    pollTimer.Start();
                    pollTimer.Tick += new EventHandler(this.tmr_Tick);
                }
                else
                {
                    pollTimer.Start();
                }

                return true;
            }
            catch (Exception mainex)
            {
                ExceptionManager.ManageClassException(mainex);
            }
            return false;
        }

        private static bool StartPollingStaticQueues()
        {
            try
            {
                if (staticPollTimer == null)
                {
                    staticPollTimer = new Timer(TIMER_PERIOD);
                    staticPollTimer.Start();
                    staticPollTimer.Tick += new EventHandler(staticPollTimer_Tick);
                }
                else
                {
                    staticPollTimer.Start();
                }

                return true;
            }
            catch (Exception mainex)
            {
                ExceptionManager.ManageClassException(mainex);
            }
            return false;
        }

        /// <summary>
        /// Any failure, including a timer that was never created, is logged and returned as false
        /// rather than thrown.
        /// </summary>
        private bool StopPollingQueues()
        {
            try
            {
                pollTimer.Stop();

                return true;
            }
            catch (Exception mainex)
            {
                ExceptionManager.ManageClassException(mainex);
                return false;
            }
        }

        private static bool StopPollingStaticQueues()
        {
            try
            {
                staticPollTimer.Stop();

                return true;
            }
            catch (Exception mainex)
            {
                ExceptionManager.ManageClassException(mainex);
                return false;
            }
        }
        #endregion

        #region Private data and timers

        /// <summary>
        /// One static timer serves all readers, while each instance owns its own pollTimer.
        /// </summary>
        private static Timer staticPollTimer = null;
        Timer pollTimer;
        #endregion
        #region Timer Event Handlers
        /// <summary>
        /// Reads at most one acknowledgement per tick and drops empty messages. The delegate is
        /// invoked directly, on whatever thread the timer raises Tick.
        /// </summary>
        private void tmr_Tick(object sender, EventArgs e)
        {
            string configInfoMessage;

            if (KeepaliveAckQueue.CurrentMessages > 0)
            {
                if (KeepaliveAckQueue.Read(READ_TIMEOUT, out configInfoMessage))
                {
                    if (configInfoMessage != String.Empty)
                    {
                        MessageReceivedEventDelegate(this, new MessageReceivedEventArgs(ReadMessageType.KEEPALIVE_ACK, configInfoMessage));
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors tmr_Tick for the process-wide queue: one message per tick, empty text ignored,
        /// and null as sender because no instance is involved.
        /// </summary>
        static void staticPollTimer_Tick(object sender, EventArgs e)
        {
           if (UnknownReadersQueue.CurrentMessages > 0)
           {
              string unknownReader;

              if (!UnknownReadersQueue.Read(READ_TIMEOUT, out unknownReader))
              {
                 return;
              }
              if (unknownReader == String.Empty)
              {
                 return;
              }
              StaticMessageReceivedEventDelegate(null, new MessageReceivedEventArgs(ReadMessageType.UNKNOWN_READER, unknownReader));
           }
        }
        #endregion
    }

    /// <summary>
    /// Read-only pair of message kind and raw text, used by both the instance event and the static
    /// event.
    /// </summary>
    public class MessageReceivedEventArgs : EventArgs
    {
        private string _message = String.Empty;
        private ReadMessageType _type;

        public string Message
        {
            get { return _message; }
        }

        public ReadMessageType Type
        {
            get { return _type; }
        }

        public MessageReceivedEventArgs(ReadMessageType type, string message)
        {
            _type = type;
            _message = message;
        }
    }
}
