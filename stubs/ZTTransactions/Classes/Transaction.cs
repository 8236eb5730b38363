// Stand-in for the maker's ZTTransactions stamp (T&A transaction): one badge stamp kept in the
// TRANSACTIONS table until sent to the HR portal; can be exported to a text file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using ZTTransactions.ClassDbWrappers;
using ZTUtilities.Logging;

namespace ZTTransactions.Classes
{
    public class Transaction
    {
        public const string TIMESTAMP_FORMAT = "yyyy-MM-dd HH:mm:ss";

        public long IdTransaction { get; set; }
        public string IdTicket { get; set; }
        public string CodReason { get; set; }
        public Direction Direction { get; set; }
        public DateTime TimeStamp { get; set; }
        public bool Sent { get; set; }
        public DateTime? SentTimeStamp { get; set; }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0};{1};{2};{3}",
                TimeStamp.ToString(TIMESTAMP_FORMAT, CultureInfo.InvariantCulture), IdTicket, (int)Direction, CodReason);
        }

        /// <summary>
        /// Writes the stamps from the start day to the end day (both whole days) to the export file,
        /// one "timestamp;ticket;direction;reason" line each. Returns false when nothing could be written.
        /// </summary>
        public static bool ExportOnFile(DateTime from, DateTime to)
        {
            try
            {
                List<Transaction> transactions = TransactionDbWrapper.GetBetween(from.Date, to.Date.AddDays(1));
                string file = CommonUtilities.ConstantValues.Cvd.TRANSACTIONS_EXPORT_FILE;
                string folder = Path.GetDirectoryName(file);
                if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
                    Directory.CreateDirectory(folder);
                StringBuilder text = new StringBuilder();
                foreach (Transaction transaction in transactions)
                    text.AppendLine(transaction.ToString());
                File.WriteAllText(file, text.ToString());
                LogWriter.WriteLogEntry(string.Format("Exported {0} stamps to {1}", transactions.Count, file));
                return true;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntryUnexpectedException(ex, "error exporting stamps");
                return false;
            }
        }
    }
}
