using System;
using System.Data.SQLite;
using System.Collections.Generic;
using IxmeTia.Interfaces.HM3.Classes;
using SQLiteDBManager;
using ZTUtilities;

namespace IxmeTia.Interfaces.HM3.ClassDBWrappers
{
    /// <summary>
    /// Static access to the HM3_TIMEINTERVALS table: the canteen time table (open, close and
    /// download intervals) received with the HM3 configuration, kept for offline use.
    /// </summary>
    public class HM3TimeIntervalDbWrapper
    {
        private const string TABLE_NAME = "HM3_TIMEINTERVALS";
        private const string TIME_FORMAT = @"hh\:mm\:ss";

        public static void CreateTable()
        {
            List<SQLiteColumn> columns = new List<SQLiteColumn>();
            columns.Add(new SQLiteColumn("TIMESTART", 8));
            columns.Add(new SQLiteColumn("TIMEEND", 8));
            columns.Add(new SQLiteColumn("FUNCTION", SQLiteDBType.Integer));

            SQLiteTable table = new SQLiteTable(TABLE_NAME);
            table.CreateTable(columns);
        }

        /// <summary>
        /// Writes all intervals in one transaction; on failure the old rows stay. A null list does
        /// nothing. Exceptions are passed to ExceptionManager, not rethrown.
        /// </summary>
        public static void Insert(IEnumerable<HM3TimeInterval> intervals, bool deleteAllBeforeInsert)
        {
            if (intervals == null)
            {
                return;
            }

            SQLiteTransaction sqTran = null;
            try
            {
                sqTran = SQLiteDatabase.Connection.BeginTransaction();
                if (deleteAllBeforeInsert)
                {
                    SQLiteDatabase.ExecuteNonQuery("DELETE FROM " + TABLE_NAME, sqTran);
                }
                foreach (HM3TimeInterval interval in intervals)
                {
                    using (SQLiteCommand cmd = new SQLiteCommand("INSERT INTO " + TABLE_NAME + " (TIMESTART, TIMEEND, FUNCTION) VALUES (@start, @end, @function)", SQLiteDatabase.Connection, sqTran))
                    {
                        cmd.Parameters.AddWithValue("@start", interval.TimeStart.ToString(TIME_FORMAT));
                        cmd.Parameters.AddWithValue("@end", interval.TimeEnd.ToString(TIME_FORMAT));
                        cmd.Parameters.AddWithValue("@function", (int)interval.Function);
                        cmd.ExecuteNonQuery();
                    }
                }
                sqTran.Commit();
            }
            catch (Exception ex)
            {
                if (sqTran != null)
                {
                    sqTran.Rollback();
                }
                ExceptionManager.ManageClassException(ex);
            }
        }

        /// <summary>
        /// The filter is raw SQL put after WHERE; an empty string returns every row. Rows come back
        /// ordered by start time.
        /// </summary>
        public static List<HM3TimeInterval> GetAllBy(string filter)
        {
            List<HM3TimeInterval> intervals = new List<HM3TimeInterval>();

            string filterStr = string.IsNullOrEmpty(filter) ? string.Empty : " WHERE " + filter;
            string commandText = "SELECT TIMESTART, TIMEEND, FUNCTION FROM " + TABLE_NAME + filterStr + " ORDER BY TIMESTART";
            using (SQLiteDataReader reader = SQLiteDatabase.ExecuteReader(commandText))
            {
                while (reader.Read())
                {
                    intervals.Add(new HM3TimeInterval()
                    {
                        TimeStart = TimeSpan.Parse(reader["TIMESTART"].ToString()),
                        TimeEnd = TimeSpan.Parse(reader["TIMEEND"].ToString()),
                        Function = (TimeIntervalFunction)Convert.ToInt32(reader["FUNCTION"])
                    });
                }
            }

            return intervals;
        }
    }
}
