/*
 * Persists remote badge reader settings in a SQLite table keyed by MAC address, and turns rows
 * back into RemoteReader objects. CreateTable must run first: it builds the table and caches the
 * insert statement that Insert relies on, so an Insert before it has only an empty statement to
 * run. Booleans are written as 1 or 0 and modes as their integer value, which is why the enabled
 * query filters on ENABLED=1. Insert and UpdateRemoteReader catch their errors and hand them to
 * ExceptionManager, while the read methods let errors reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;

using SQLiteDBManager;

using ZTUtilities;

namespace IxmeTia.BadgeReader
{
    public class RemoteReadersDBWrapper
    {
        private const string TABLE_NAME = "REMOTE_READERS";

        /// <summary>
        /// Filled by CreateTable and stays empty until then, so Insert depends on CreateTable
        /// having run.
        /// </summary>
        private static string insertStatement = string.Empty;

        public static void CreateTable()
        {
            List<SQLiteColumn> columns = new List<SQLiteColumn>();
            SQLiteColumn macAddress = new SQLiteColumn("MAC_ADDRESS", 16);
            macAddress.PrimaryKey = true;
            SQLiteColumn mode = new SQLiteColumn("MODE", SQLiteDBType.INTEGER);
            SQLiteColumn allowBatch = new SQLiteColumn("ALLOW_BATCH", SQLiteDBType.BOOLEAN);
            SQLiteColumn enabled = new SQLiteColumn("ENABLED", SQLiteDBType.BOOLEAN);

            columns.Add(macAddress);
            columns.Add(mode);
            columns.Add(allowBatch);
            columns.Add(enabled);

            SQLiteTable table = new SQLiteTable(TABLE_NAME);
            table.CreateTable(columns);
            // Cached with the Replace conflict option; MAC_ADDRESS is the only primary key column,
            // so it is the column that decides which row conflicts.
            insertStatement = table.GetInsertStatement(OptionalConflictClause.Replace);
        }

        public static void Insert(RemoteReader reader)
        {
            try
            {
                // bool.GetHashCode yields 1 for true and 0 for false, so AllowBatch true and
                // Enabled false are stored as 1 and 0.
                string command = DBUtils.EscapeCommand( insertStatement, reader.MACAddress, (int)reader.Mode, reader.AllowBatch.GetHashCode(), reader.Enabled.GetHashCode());
                SQLiteDatabase.ExecuteNonQuery(command);
            }
            catch (Exception e)
            {
                ExceptionManager.ManageClassException(e);
            }
        }

        public static bool UpdateRemoteReader(string macAddress, RemoteReader remoteReader)
        {
            try
            {
                string command = DBUtils.EscapeCommand(
                    "UPDATE REMOTE_READERS SET MODE={0}, ALLOW_BATCH={1}, ENABLED={2} WHERE MAC_ADDRESS='{3}'",
                        (int)remoteReader.Mode, remoteReader.AllowBatch.GetHashCode(), remoteReader.Enabled.GetHashCode(), macAddress);

                SQLiteDatabase.ExecuteNonQuery(command);

                // Returns true whenever the command runs without throwing, even if no row had that
                // MAC address.
                return true;
            }
            catch (Exception e)
            {
                ExceptionManager.ManageClassException(e);
                return false;
            }
        }

        public static IEnumerable<RemoteReader> GetAllBy(string filter)
        {
            List<RemoteReader> remoteReaderList = new List<RemoteReader>();
            // An empty filter selects every row; any other text is appended verbatim after WHERE,
            // e.g. "ENABLED=1" gives "SELECT * FROM REMOTE_READERS WHERE ENABLED=1".
            string whereClause = filter == string.Empty ? string.Empty : (" WHERE " + filter);
            string cmd = "SELECT * FROM REMOTE_READERS" + whereClause;

            using (SQLiteDataReader reader = SQLiteDatabase.ExecuteReader(cmd))
            {
                while (reader.Read())
                {
                    RemoteReader remoteReader = GetOneFromReader(reader);
                    remoteReaderList.Add(remoteReader);
                }
            }

            return remoteReaderList;
        }
        
        public static IEnumerable<RemoteReader> GetAllEnabledRemoteReaders()
        {
            return GetAllBy("ENABLED=1");
        }

        public static RemoteReader GetOneRemoteReader(string filter)
        {
            string whereClause = filter == string.Empty ? string.Empty : (" WHERE " + filter);
            string cmd = "SELECT * FROM REMOTE_READERS" + whereClause;

            using (SQLiteDataReader reader = SQLiteDatabase.ExecuteReader(cmd))
            {
                // Only the first row is used; with no match the reader is disposed and null is
                // returned.
                if (reader.Read())
                {
                    return GetOneFromReader(reader);
                }
            }

            return null;
        }
        
        private static RemoteReader GetOneFromReader(SQLiteDataReader reader)
        {
            // MODE goes through ToString and int.Parse, so any numeric type the reader returns
            // ends up as the enum; e.g. a stored 2 becomes (RemoteReaderMode)2.
            return new RemoteReader(reader["MAC_ADDRESS"].ToString())
            {
                Mode = (RemoteReaderMode)int.Parse(reader["MODE"].ToString()),
                AllowBatch = (bool)(reader["ALLOW_BATCH"]),
                Enabled = (bool)(reader["ENABLED"]),
            };
        }
    }
}
