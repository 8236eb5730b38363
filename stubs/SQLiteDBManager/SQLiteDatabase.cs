// Stand-in for the maker's SQLiteDBManager: one shared SQLite database (System.Data.SQLite) at a
// Windows CE path, with helpers to run SQL and to create tables from column lists.
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace SQLiteDBManager
{
    public delegate void QueryCommandNotifyHandler(string message, bool isError);

    public static class SQLiteDatabasePaths
    {
        public const string DB_FOLDER = "\\Flash Disk\\IxmeTia\\DB";
        public const string DB_FILE = DB_FOLDER + "\\IxmeTia.db";
        public const string BACKUP_FOLDER = DB_FOLDER + "\\Backup";

        /// <summary>
        /// Turns a Windows CE path into one the native SQLite library can open on this system
        /// (the native library does not see Mono's path mapping).
        /// </summary>
        public static string ToLocalPath(string path)
        {
            return Path.DirectorySeparatorChar == '\\' ? path : path.Replace('\\', '/');
        }

        public static string GetConnectionString()
        {
            return "Data Source=" + ToLocalPath(DB_FILE) + ";Version=3;";
        }

        public static string GetBackupPath(string version)
        {
            string name = "IxmeTia_" + (version ?? string.Empty).Replace('.', '_') + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".db";
            return BACKUP_FOLDER + "\\" + name;
        }
    }

    public static class SQLiteDatabase
    {
        private static readonly object sync = new object();
        private static SQLiteConnection connection;

        public static event QueryCommandNotifyHandler QueryCommandNotify;

        /// <summary>
        /// The shared open connection; opened (and the file created) on first use.
        /// </summary>
        public static SQLiteConnection Connection
        {
            get
            {
                lock (sync)
                {
                    if (connection == null)
                    {
                        CreateDbFile();
                    }
                    return connection;
                }
            }
        }

        /// <summary>
        /// Creates the database folder and file when missing and opens the shared connection.
        /// </summary>
        public static void CreateDbFile()
        {
            lock (sync)
            {
                if (connection != null)
                    return;
                string file = SQLiteDatabasePaths.ToLocalPath(SQLiteDatabasePaths.DB_FILE);
                string folder = Path.GetDirectoryName(file);
                if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
                    Directory.CreateDirectory(folder);
                if (!File.Exists(file))
                    SQLiteConnection.CreateFile(file);
                connection = new SQLiteConnection(SQLiteDatabasePaths.GetConnectionString());
                connection.Open();
            }
        }

        public static void CloseConnection()
        {
            lock (sync)
            {
                if (connection != null)
                {
                    connection.Close();
                    connection.Dispose();
                    connection = null;
                }
            }
        }

        /// <summary>
        /// Copies the whole database into the given file (created with its folder).
        /// </summary>
        public static void BackupDatabase(string destinationPath)
        {
            string file = SQLiteDatabasePaths.ToLocalPath(destinationPath);
            string folder = Path.GetDirectoryName(file);
            if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
                Directory.CreateDirectory(folder);
            using (SQLiteConnection destination = new SQLiteConnection("Data Source=" + file + ";Version=3;"))
            {
                destination.Open();
                Connection.BackupDatabase(destination, "main", "main", -1, null, 0);
            }
            Notify("Database backup to " + destinationPath, false);
        }

        public static int ExecuteNonQuery(string commandText)
        {
            return ExecuteNonQuery(commandText, null);
        }

        public static int ExecuteNonQuery(string commandText, SQLiteTransaction transaction)
        {
            using (SQLiteCommand command = CreateCommand(commandText, transaction))
            {
                return Run(command, () => command.ExecuteNonQuery());
            }
        }

        public static SQLiteDataReader ExecuteReader(string commandText)
        {
            SQLiteCommand command = CreateCommand(commandText, null);
            return Run(command, () => command.ExecuteReader());
        }

        public static object ExecuteScalar(string commandText)
        {
            using (SQLiteCommand command = CreateCommand(commandText, null))
            {
                return Run(command, () => command.ExecuteScalar());
            }
        }

        /// <summary>
        /// Runs a prepared command (with its own parameters) on the shared connection.
        /// </summary>
        public static int ExecuteNonQuery(SQLiteCommand command)
        {
            if (command.Connection == null)
                command.Connection = Connection;
            return Run(command, () => command.ExecuteNonQuery());
        }

        public static SQLiteDataReader ExecuteReader(SQLiteCommand command)
        {
            if (command.Connection == null)
                command.Connection = Connection;
            return Run(command, () => command.ExecuteReader());
        }

        public static object ExecuteScalar(SQLiteCommand command)
        {
            if (command.Connection == null)
                command.Connection = Connection;
            return Run(command, () => command.ExecuteScalar());
        }

        private static SQLiteCommand CreateCommand(string commandText, SQLiteTransaction transaction)
        {
            SQLiteCommand command = new SQLiteCommand(commandText, transaction != null ? transaction.Connection : Connection);
            if (transaction != null)
                command.Transaction = transaction;
            return command;
        }

        private static T Run<T>(SQLiteCommand command, Func<T> action)
        {
            try
            {
                T result = action();
                Notify(command.CommandText, false);
                return result;
            }
            catch (Exception ex)
            {
                Notify(command.CommandText + " -> " + ex.Message, true);
                throw;
            }
        }

        private static void Notify(string message, bool isError)
        {
            QueryCommandNotifyHandler handler = QueryCommandNotify;
            if (handler != null)
                handler(message, isError);
        }
    }

    /// <summary>
    /// Column types for table definitions; the spellings callers use for one SQL type are aliases.
    /// </summary>
    public enum SQLiteDBType
    {
        NVarChar,
        VARCHAR = NVarChar,
        DBVarchar = NVarChar,
        DBVarString = NVarChar,
        String = NVarChar,
        NChar,
        Char = NChar,
        DBText,
        Integer,
        INTEGER = Integer,
        INT = Integer,
        Int = Integer,
        DBInteger = Integer,
        SmallInt,
        DBBigInt,
        NUMERIC,
        DBFloat,
        Boolean,
        BOOLEAN = Boolean,
        Bool = Boolean,
        Date,
        DateTime,
        UtcDateTime,
    }

    public enum OptionalConflictClause
    {
        None,
        Replace,
        REPLACE = Replace,
        OR_REPLACE = Replace,
        Ignore,
        IGNORE = Ignore,
        IgnoreConflictingRow = Ignore,
    }

    public class SQLiteColumn
    {
        public string Name { get; private set; }
        public SQLiteDBType Type { get; private set; }
        public int Length { get; private set; }
        public bool PrimaryKey { get; set; }
        public bool AutoIncrement { get; set; }
        public object DefaultValue { get; set; }

        /// <summary>A text column of the given length.</summary>
        public SQLiteColumn(string name, int length) : this(name, SQLiteDBType.NVarChar, length)
        {
        }

        public SQLiteColumn(string name, SQLiteDBType type) : this(name, type, 0)
        {
        }

        public SQLiteColumn(string name, SQLiteDBType type, int length)
        {
            Name = name;
            Type = type;
            Length = length;
        }

        internal string GetDefinition()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append('"').Append(Name).Append("\" ");
            // SQLite numbers the rows only of an INTEGER key, whatever type the column names.
            if (AutoIncrement)
                return sb.Append("INTEGER PRIMARY KEY AUTOINCREMENT").ToString();
            switch (Type)
            {
                case SQLiteDBType.NVarChar:
                    sb.Append(Length > 0 ? "NVARCHAR(" + Length + ")" : "NVARCHAR");
                    break;
                case SQLiteDBType.NChar:
                    sb.Append(Length > 0 ? "NCHAR(" + Length + ")" : "NCHAR");
                    break;
                case SQLiteDBType.DBText:
                    sb.Append("TEXT");
                    break;
                case SQLiteDBType.Integer:
                    sb.Append("INTEGER");
                    break;
                case SQLiteDBType.SmallInt:
                    sb.Append("SMALLINT");
                    break;
                case SQLiteDBType.DBBigInt:
                    sb.Append("BIGINT");
                    break;
                case SQLiteDBType.NUMERIC:
                    sb.Append("NUMERIC");
                    break;
                case SQLiteDBType.DBFloat:
                    sb.Append("FLOAT");
                    break;
                case SQLiteDBType.Boolean:
                    sb.Append("BOOLEAN");
                    break;
                case SQLiteDBType.Date:
                    sb.Append("DATE");
                    break;
                default:
                    sb.Append("DATETIME");
                    break;
            }
            if (DefaultValue != null)
                sb.Append(" DEFAULT ").Append(DBUtils.ToSqlLiteral(DefaultValue));
            return sb.ToString();
        }
    }

    public class SQLiteTable
    {
        private readonly List<SQLiteColumn> columns = new List<SQLiteColumn>();

        public string Name { get; private set; }

        public SQLiteTable(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Creates the table if it does not exist yet and remembers its columns for the insert
        /// statement.
        /// </summary>
        public void CreateTable(IEnumerable<SQLiteColumn> tableColumns)
        {
            columns.Clear();
            columns.AddRange(tableColumns);
            List<string> parts = columns.Select(c => c.GetDefinition()).ToList();
            List<SQLiteColumn> keys = columns.Where(c => c.PrimaryKey && !c.AutoIncrement).ToList();
            if (keys.Count > 0)
                parts.Add("PRIMARY KEY (" + string.Join(", ", keys.Select(c => "\"" + c.Name + "\"")) + ")");
            SQLiteDatabase.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS \"" + Name + "\" (" + string.Join(", ", parts) + ")");
        }

        public void CreateIndex(IEnumerable<SQLiteColumn> indexColumns, bool unique, string suffix)
        {
            string indexName = "IDX_" + Name + "_" + suffix;
            SQLiteDatabase.ExecuteNonQuery("CREATE " + (unique ? "UNIQUE " : string.Empty) + "INDEX IF NOT EXISTS \"" + indexName + "\" ON \"" + Name
                + "\" (" + string.Join(", ", indexColumns.Select(c => "\"" + c.Name + "\"")) + ")");
        }

        /// <summary>
        /// An insert template with one {n} placeholder per column (auto-increment columns left
        /// out), to be filled by DBUtils.EscapeCommand.
        /// </summary>
        public string GetInsertStatement()
        {
            return GetInsertStatement(OptionalConflictClause.None);
        }

        public string GetInsertStatement(OptionalConflictClause conflictClause)
        {
            List<SQLiteColumn> insertColumns = columns.Where(c => !c.AutoIncrement).ToList();
            string clause = conflictClause == OptionalConflictClause.Replace ? " OR REPLACE"
                : conflictClause == OptionalConflictClause.Ignore ? " OR IGNORE" : string.Empty;
            return "INSERT" + clause + " INTO \"" + Name + "\" (" + string.Join(", ", insertColumns.Select(c => "\"" + c.Name + "\""))
                + ") VALUES (" + string.Join(", ", insertColumns.Select((c, i) => "{" + i + "}")) + ")";
        }
    }

    public static class DBUtils
    {
        public const SQLiteDBType DateInt = SQLiteDBType.Integer;
        public const SQLiteDBType IntType = SQLiteDBType.Integer;

        /// <summary>
        /// Fills the {n} placeholders of a command with the values as SQL literals. A placeholder
        /// already inside quotes ('{0}') gets the escaped text only.
        /// </summary>
        public static string EscapeCommand(string command, params object[] values)
        {
            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (i < command.Length)
            {
                char c = command[i];
                if (c == '{' && i + 1 < command.Length && command[i + 1] == '{')
                {
                    sb.Append('{');
                    i += 2;
                    continue;
                }
                if (c == '}' && i + 1 < command.Length && command[i + 1] == '}')
                {
                    sb.Append('}');
                    i += 2;
                    continue;
                }
                if (c == '{')
                {
                    int end = command.IndexOf('}', i);
                    int index;
                    if (end > i && int.TryParse(command.Substring(i + 1, end - i - 1), out index) && index < values.Length)
                    {
                        bool quoted = i > 0 && command[i - 1] == '\'' && end + 1 < command.Length && command[end + 1] == '\'';
                        sb.Append(quoted ? ToSqlText(values[index]).Replace("'", "''") : ToSqlLiteral(values[index]));
                        i = end + 1;
                        continue;
                    }
                }
                sb.Append(c);
                i++;
            }
            return sb.ToString();
        }

        internal static string ToSqlLiteral(object value)
        {
            if (value == null || value is DBNull)
                return "NULL";
            if (value is bool)
                return (bool)value ? "1" : "0";
            if (value is Enum)
                return Convert.ToInt64(value).ToString(CultureInfo.InvariantCulture);
            if (value is sbyte || value is byte || value is short || value is ushort || value is int || value is uint
                || value is long || value is ulong || value is float || value is double || value is decimal)
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            string text = value as string;
            if (text != null && text == "NULL")
                return "NULL";
            return "'" + ToSqlText(value).Replace("'", "''") + "'";
        }

        private static string ToSqlText(object value)
        {
            if (value == null || value is DBNull)
                return string.Empty;
            // Whole seconds (dates) as callers compare them ('yyyy-MM-dd HH:mm:ss'); milliseconds
            // kept when there are any, so timestamps still order.
            if (value is DateTime)
                return ((DateTime)value).ToString(((DateTime)value).Millisecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            if (value is bool)
                return (bool)value ? "1" : "0";
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
