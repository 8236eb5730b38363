// Stand-in for the maker's ZTTransactions stamp table wrapper: the TRANSACTIONS table in the
// program's SQLite database, through the shared SQLiteDBManager connection.
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using ZTTransactions.Classes;

namespace ZTTransactions.ClassDbWrappers
{
    public static class TransactionDbWrapper
    {
        public const string TABLE_NAME = "TRANSACTIONS";

        private static readonly object sync = new object();

        public static void CreateTable()
        {
            Execute("CREATE TABLE IF NOT EXISTS " + TABLE_NAME + " (" +
                    "IDTRANSACTION INTEGER PRIMARY KEY AUTOINCREMENT, " +
                    "IDTICKET VARCHAR(20) NOT NULL, " +
                    "CODREASON VARCHAR(10), " +
                    "DIRECTION INTEGER NOT NULL, " +
                    "TSTRANSACTION VARCHAR(19) NOT NULL, " +
                    "SENT INTEGER NOT NULL DEFAULT 0, " +
                    "TSSENT VARCHAR(19))");
            // The library also keeps the messages the portal pushes to the terminal; this
            // stand-in receives none, so the table stays empty (the program's table maintenance
            // empties it with the master data).
            Execute("CREATE TABLE IF NOT EXISTS PUSHMESSAGES (IDMESSAGE INTEGER PRIMARY KEY AUTOINCREMENT, MESSAGE TEXT, TSRECEIVED VARCHAR(19))");
        }

        /// <summary>
        /// Stores a stamp and returns its new id.
        /// </summary>
        public static long Insert(Transaction transaction)
        {
            lock (sync)
            {
                using (SQLiteCommand command = new SQLiteCommand(
                    "INSERT INTO " + TABLE_NAME + " (IDTICKET, CODREASON, DIRECTION, TSTRANSACTION, SENT) VALUES (@ticket, @reason, @direction, @ts, 0)",
                    SQLiteDBManager.SQLiteDatabase.Connection))
                {
                    command.Parameters.AddWithValue("@ticket", transaction.IdTicket ?? string.Empty);
                    command.Parameters.AddWithValue("@reason", transaction.CodReason ?? string.Empty);
                    command.Parameters.AddWithValue("@direction", (int)transaction.Direction);
                    command.Parameters.AddWithValue("@ts", Format(transaction.TimeStamp));
                    command.ExecuteNonQuery();
                }
                using (SQLiteCommand command = new SQLiteCommand("SELECT last_insert_rowid()", SQLiteDBManager.SQLiteDatabase.Connection))
                {
                    transaction.IdTransaction = Convert.ToInt64(command.ExecuteScalar());
                }
                return transaction.IdTransaction;
            }
        }

        /// <summary>
        /// Rows matching a SQL condition written by the caller (may end with ORDER BY); all rows when empty.
        /// </summary>
        public static List<Transaction> GetAllBy(string filter)
        {
            string sql = "SELECT * FROM " + TABLE_NAME;
            if (!string.IsNullOrEmpty(filter))
                sql += " WHERE " + filter;
            return Query(sql, null);
        }

        /// <summary>
        /// Stamps with from &lt;= time &lt; to, oldest first.
        /// </summary>
        public static List<Transaction> GetBetween(DateTime from, DateTime to)
        {
            return Query("SELECT * FROM " + TABLE_NAME + " WHERE TSTRANSACTION >= @from AND TSTRANSACTION < @to ORDER BY TSTRANSACTION",
                new Dictionary<string, object> { { "@from", Format(from) }, { "@to", Format(to) } });
        }

        /// <summary>
        /// Stamps not yet sent, oldest first.
        /// </summary>
        public static List<Transaction> GetNotSent(int maxRows)
        {
            return Query("SELECT * FROM " + TABLE_NAME + " WHERE SENT = 0 ORDER BY TSTRANSACTION LIMIT @max",
                new Dictionary<string, object> { { "@max", maxRows } });
        }

        public static void MarkSent(long idTransaction, DateTime sentAt)
        {
            Execute("UPDATE " + TABLE_NAME + " SET SENT = 1, TSSENT = @ts WHERE IDTRANSACTION = @id",
                new Dictionary<string, object> { { "@ts", Format(sentAt) }, { "@id", idTransaction } });
        }

        /// <summary>
        /// Removes the stamps already sent that are older than the given time.
        /// </summary>
        public static int DeleteSentBefore(DateTime before)
        {
            return Execute("DELETE FROM " + TABLE_NAME + " WHERE SENT = 1 AND TSTRANSACTION < @ts",
                new Dictionary<string, object> { { "@ts", Format(before) } });
        }

        private static string Format(DateTime time)
        {
            return time.ToString(Transaction.TIMESTAMP_FORMAT, CultureInfo.InvariantCulture);
        }

        private static int Execute(string sql, Dictionary<string, object> parameters = null)
        {
            lock (sync)
            {
                using (SQLiteCommand command = new SQLiteCommand(sql, SQLiteDBManager.SQLiteDatabase.Connection))
                {
                    AddParameters(command, parameters);
                    return command.ExecuteNonQuery();
                }
            }
        }

        private static List<Transaction> Query(string sql, Dictionary<string, object> parameters)
        {
            List<Transaction> list = new List<Transaction>();
            lock (sync)
            {
                using (SQLiteCommand command = new SQLiteCommand(sql, SQLiteDBManager.SQLiteDatabase.Connection))
                {
                    AddParameters(command, parameters);
                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                            list.Add(GetOneFromReader(reader));
                    }
                }
            }
            return list;
        }

        private static void AddParameters(SQLiteCommand command, Dictionary<string, object> parameters)
        {
            if (parameters == null)
                return;
            foreach (KeyValuePair<string, object> parameter in parameters)
                command.Parameters.AddWithValue(parameter.Key, parameter.Value);
        }

        private static Transaction GetOneFromReader(SQLiteDataReader reader)
        {
            string sent = reader["TSSENT"] == DBNull.Value ? null : reader["TSSENT"].ToString();
            return new Transaction()
            {
                IdTransaction = Convert.ToInt64(reader["IDTRANSACTION"]),
                IdTicket = reader["IDTICKET"].ToString(),
                CodReason = reader["CODREASON"].ToString(),
                Direction = (Direction)Convert.ToInt32(reader["DIRECTION"]),
                TimeStamp = DateTime.ParseExact(reader["TSTRANSACTION"].ToString(), Transaction.TIMESTAMP_FORMAT, CultureInfo.InvariantCulture),
                Sent = Convert.ToInt32(reader["SENT"]) != 0,
                SentTimeStamp = string.IsNullOrEmpty(sent) ? (DateTime?)null : DateTime.ParseExact(sent, Transaction.TIMESTAMP_FORMAT, CultureInfo.InvariantCulture),
            };
        }
    }
}
