/*
 * Keeps named scheduled events in a SQLite table. Each event has crontab-style minute, hour,
 * day-of-month, month and day-of-week fields, an enable flag and a startup order. CreateTable must
 * run before InsertEvent, because it builds the shared insert statement that InsertEvent fills in.
 * Updates are written as literal SQL with quotes escaped, and every read goes through one SELECT
 * builder that turns rows back into events.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using SQLiteDBManager;

namespace IxmeTia.SchedulerUtils
{
    public class ScheduledEvent
    {
        private const string TABLE_NAME = "SCHEDULED_EVENTS";
        /// <summary>
        /// Shared by all instances and set only by CreateTable. It is an insert-or-replace
        /// statement, so inserting an event name that already exists overwrites that row.
        /// </summary>
        private static string insertStatement = string.Empty;
        public ScheduledEvent(string eventMessage)
        {
            this._event = eventMessage;
        }

        #region Properties
        private string _event;
        public string Event { get { return _event; } }
        
        private bool _crontabEnabled = false;
        public bool CrontabEnabled
        {
            set { _crontabEnabled = value; }
            get { return _crontabEnabled; }
        }

        /// <summary>
        /// The defaults give 0 0 * * * for minute, hour, day of month, month and day of week.
        /// </summary>
        private string _minute = "0";
        public string Minute
        {
            set { _minute = value; }
            get { return _minute; }
        }

        private string _hour = "0";
        public string Hour
        {
            set { _hour = value; }
            get { return _hour; }
        }

        private string _dayOfMonth = "*";
        public string DayOfMonth
        {
            set { _dayOfMonth = value; }
            get { return _dayOfMonth; }
        }

        private string _month = "*";
        public string Month
        {
            set { _month = value; }
            get { return _month; }
        }

        private string _dayOfWeek = "*";
        public string DayOfWeek
        {
            set { _dayOfWeek = value; }
            get { return _dayOfWeek; }
        }

        /// <summary>
        /// Zero, the default, keeps the event out of GetAllStartupEvents, which takes only positive
        /// orders in ascending order.
        /// </summary>
        private int _onStartupOrder = 0;
        public int OnStartupOrder
        {
            set { _onStartupOrder = value; }
            get { return _onStartupOrder; }            
        }

        #endregion

        #region BBDD
        public static void CreateTable()
        {
            try
            {
                List<SQLiteColumn> cols = new List<SQLiteColumn>();

                // EVENT is the primary key, so each event name has one row; the text columns are
                // declared with length 50.
                SQLiteColumn col1 = new SQLiteColumn("EVENT", 50);
                col1.PrimaryKey = true;
                SQLiteColumn col2 = new SQLiteColumn("CRONTAB_ENABLED", SQLiteDBType.BOOLEAN);
                SQLiteColumn col3 = new SQLiteColumn("MINUTE", 50);
                SQLiteColumn col4 = new SQLiteColumn("HOUR", 50);
                SQLiteColumn col5 = new SQLiteColumn("DAY_OF_MONTH", 50);
                SQLiteColumn col6 = new SQLiteColumn("MONTH", 50);
                SQLiteColumn col7 = new SQLiteColumn("DAY_OF_WEEK", 50);
                SQLiteColumn col8 = new SQLiteColumn("ON_STARTUP_ORDER", SQLiteDBType.INTEGER);

                cols.Add(col1);
                cols.Add(col2);
                cols.Add(col3);
                cols.Add(col4);
                cols.Add(col5);
                cols.Add(col6);
                cols.Add(col7);
                cols.Add(col8);

                SQLiteTable table = new SQLiteTable(TABLE_NAME);
                table.CreateTable(cols);
                insertStatement = table.GetInsertStatement(OptionalConflictClause.OR_REPLACE);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void InsertEvent()
        {
            // Boolean.GetHashCode gives 1 for true and 0 for false, so the flag is stored as 1 or
            // 0, matching the CRONTAB_ENABLED=1 filter in GetAllEnabled.
            SQLiteDatabase.ExecuteNonQuery(DBUtils.EscapeCommand(insertStatement, this._event, this._crontabEnabled.GetHashCode(), this._minute, this._hour, this._dayOfMonth, this._month, this._dayOfWeek, this._onStartupOrder));
        }

        public bool UpdateEvent()
        {
            try
            {
                // EscapeLiteral doubles quotes inside values, so a minute of a'b is written as
                // 'a''b'. The event name selects the row to change.
                string sqlCommand = string.Format("UPDATE SCHEDULED_EVENTS SET CRONTAB_ENABLED={0}, MINUTE='{1}', HOUR='{2}', DAY_OF_MONTH='{3}', MONTH='{4}', DAY_OF_WEEK='{5}', ON_STARTUP_ORDER={6} WHERE EVENT='{7}'", this._crontabEnabled.GetHashCode(), EscapeLiteral(this._minute), EscapeLiteral(this._hour), EscapeLiteral(this._dayOfMonth), EscapeLiteral(this._month), EscapeLiteral(this._dayOfWeek), this._onStartupOrder, EscapeLiteral(this._event));
                SQLiteDatabase.ExecuteNonQuery(sqlCommand);
                return true;
            }
            catch (Exception ex)
            {
                // Failures are handed to the exception manager and reported as false instead of
                // being thrown.
                ZTUtilities.ExceptionManager.ManageClassException(ex);
                return false;
            }
        }

        public static List<ScheduledEvent> GetAllEnabled()
        {
            return GetAllBy("CRONTAB_ENABLED=1");
        }

        public static List<ScheduledEvent> GetAllStartupEvents()
        {
            return GetAllBy("ON_STARTUP_ORDER > 0 ORDER BY ON_STARTUP_ORDER");
        }
        
        public static List<ScheduledEvent> GetAllEvents()
        {
            // 1=1 gives GetAllBy a WHERE condition that the ORDER BY can follow, sorting names
            // without regard to case.
            return GetAllBy("1=1 ORDER BY LOWER(EVENT)");
        }

        /// <summary>
        /// Metodo que obtiene el primer elemento que cumple un filtro
        /// </summary>
        /// <param name="filter">Filtro de la query, en formato 'alias de campo'='valor'</param>
        /// <returns></returns>
        public static ScheduledEvent GetOneEvent(string filter)
        {
            // The filter is appended as SQL text after WHERE, and an empty filter selects all
            // rows. Only the first row read is returned, or null when there is none.
            string extraFilter = filter == string.Empty ? string.Empty : " WHERE " + filter;
            string sqlQuery = "SELECT * FROM SCHEDULED_EVENTS" + extraFilter;

            using (SQLiteDataReader reader = SQLiteDatabase.ExecuteReader(sqlQuery))
            {
                if (reader.Read())
                {
                    return GetOneFromReader(reader);
                }
            }
            return null;
        }

        #region private methods
        private static string EscapeLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private static List<ScheduledEvent> GetAllBy(string filter)
        {
            List<ScheduledEvent> list = new List<ScheduledEvent>();

            // The filter may carry an ORDER BY after its condition, as the public getters pass,
            // because it is appended unchanged after WHERE.
            string extraFilter = filter == string.Empty ? string.Empty : " WHERE " + filter;
            string sqlQuery = "SELECT * FROM SCHEDULED_EVENTS" + extraFilter;

            using (SQLiteDataReader reader = SQLiteDatabase.ExecuteReader(sqlQuery))
            {
                while (reader.Read())
                {
                    ScheduledEvent sc = GetOneFromReader(reader);

                    list.Add(sc);
                }
            }
            return list;
        }

        private static ScheduledEvent GetOneFromReader(SQLiteDataReader reader)
        {
            // Columns are read by name. CRONTAB_ENABLED must read back as text that bool.Parse
            // accepts, such as True or False, and ON_STARTUP_ORDER as an integer, or parsing
            // throws.
            return new ScheduledEvent((reader["EVENT"]).ToString())
            {
                CrontabEnabled = bool.Parse(reader["CRONTAB_ENABLED"].ToString()),
                Minute = reader["MINUTE"].ToString(),
                Hour = reader["HOUR"].ToString(),
                DayOfMonth = reader["DAY_OF_MONTH"].ToString(),
                Month = reader["MONTH"].ToString(),
                DayOfWeek = reader["DAY_OF_WEEK"].ToString(),
                OnStartupOrder = int.Parse(reader["ON_STARTUP_ORDER"].ToString()),
            };
        }
        #endregion

        #endregion
    }
}
