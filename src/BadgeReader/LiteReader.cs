/*
 * Reads event records from a named message queue and turns each one into a typed object. Fields in
 * a record are separated by '|'. A first field of "T" builds a LiteBadge, and "M" builds a
 * LiteText. LiteCreateQueues must run first, because every other method uses LiteReadQueue and it
 * is only assigned there.
 */
using System;

using ZTConfiguration;
using ZTUtilities.Queues;
using ZTUtilities.Logging;

using ZTTransactions;
using ZTTransactions.Classes;
using CommonUtilities.BSP;

namespace IxmeTia.BadgeReader
{
    public class LiteReader
    {
        #region variables

        /// <summary>
        /// Capacity (message count) and per-message length passed to Create when the queue is
        /// built.
        /// </summary>
        private static int MAX_QUEUE_MESSAGES = 5;
        private static int MAX_MESSAGE_LENGTH = 500;
        /// <summary>
        /// Timeout value passed to each Read call.
        /// </summary>
        private static int READ_TIMEOUT = 5000;

        #endregion


        #region variables

        private const string LITE_QUEUE_NAME = @"LITE_EVENT_QUEUE";
        
        #endregion


        #region variables

        MessageQueue LiteReadQueue;

        #endregion


        #region methods

        public void LiteCreateQueues()
        {
            // die here if something doesn't work
            LiteReadQueue = new MessageQueue(LITE_QUEUE_NAME, MessageQueueAccess.Both);
            // No exception handling here, so a failure to create the queue reaches the caller.
            LiteReadQueue.Create(MAX_QUEUE_MESSAGES, MAX_MESSAGE_LENGTH);
        }

        public void LiteCloseQueues()
        {
            LiteReadQueue.Close();
            return;
        }

        /// <summary>
        /// Drains the queue by reading until GetLiteMessage returns false. That can be an empty
        /// queue, a failed read, or a message that does not parse. The logged count covers only
        /// records that parsed before the loop stopped.
        /// </summary>
        public void FlushReadQueue()
        {
            LiteMessage liteMessage;
            int count = 0;
            while (GetLiteMessage(out liteMessage)) count++;

            if (count > 0) LogWriter.WriteLogEntry(count + " RECORDS DELETED FROM Lite QUEUE", LogLevel.Debug);
        }

        public bool GetLiteMessage(out LiteMessage record)
        {
            // record stays null on every false return, so callers must check the result before
            // using it.
            record = null;

            // An empty queue returns at once, without calling Read.
            if (LiteReadQueue.CurrentMessages <= 0) return false;

            string messageIn;
            if (!LiteReadQueue.Read(READ_TIMEOUT, out messageIn)) return false;

            try
            {
                string[] messageParts = messageIn.Split("|".ToCharArray());
                if (messageParts.Length > 0)
                {
                    #region badge message: build badge

                    // A badge record needs at least 8 fields. For example, "T|1001|1|2|Gate|a|b|0"
                    // gives empId "1001", direction (Direction)1, reader (READER_ID)2 and reason
                    // code 0. Fields 5 and 6 are not read.
                    if (messageParts[0].Equals("T") && messageParts.Length >= 8)
                    {
                        string empId = messageParts[1];
                        Direction readDirection = (Direction)Int32.Parse(messageParts[2]);
                        READER_ID readerId = (READER_ID)Int32.Parse(messageParts[3]);
                        string readerName = messageParts[4];
                        int reasonCode = Int32.Parse(messageParts[7]);

                        if (messageParts.Length >= 12)
                        {
                            string effDate = messageParts[8];
                            string expDate = messageParts[9];
                            string empName = messageParts[10];
                            string accessResult = messageParts[11];
                        }

                        // The employee id is passed for both string arguments.
                        record = new LiteBadge(readerId, readDirection, empId, empId, reasonCode);
                        return true;
                    }

                    #endregion

                    #region text message: build text

                    // A text record needs at least 4 fields. For example, "M|3|Door|12" gives
                    // LiteText(3, "Door", 12).
                    if (messageParts[0].Equals("M") && messageParts.Length >= 4)
                    {
                        int readerId = Int32.Parse(messageParts[1]);
                        string readerName = messageParts[2];
                        int eventDesc = Int32.Parse(messageParts[3]);

                        record = new LiteText(readerId, readerName, eventDesc);
                        return true;
                    }

                    #endregion
                }

                // fall thru to error if bad message
                LogWriter.WriteLogEntry("malformed message from Lite queue:\n" + messageIn, LogLevel.Severe);
                // Reached for an unknown first field or too few fields. The message is logged and
                // consumed.
                return false;
            }
            catch (Exception ex)
            {
                // Int32.Parse throws on non-numeric fields. The throw lands here, so the message
                // is logged with its raw text and dropped.
                LogWriter.WriteLogEntry("error parsing message from Lite queue: " + ex.Message + "\n" + messageIn, LogLevel.Severe);
                return false;
            }
        }

        #endregion
    }
}
