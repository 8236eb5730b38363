/*
 * Keeps the holiday calendar in the local SQLite table HOLIDAYS and hands its dates to the crontab
 * scheduler. CreateTable defines the columns and caches the insert template that Insert fills
 * inside one transaction. GetAllBy reads rows back sorted by year and then by day. LoadToCrontab
 * reads every row and passes each holiday's Date to Cronjob.LoadHolidays. CreateTable must run
 * before Insert, because insertStatement starts empty.
 */
using System;
using System.Collections.Generic;
using ZTTransactions.Classes;
using ZTUtilities;
using SQLiteDBManager;
using System.Linq;
using ZTUtilities.Crontab;

namespace IxmeTia.Interfaces.TandA.ClassDBWrappers
{
    public class HolidaysDbWrapper
    {
        #region Constants
        private const string TABLE_NAME = "HOLIDAYS";
        #endregion //Constants

        #region Static Members

        #region Public Methods

        public static void CreateTable()
        {
            List<SQLiteColumn> tableColumns = new List<SQLiteColumn>();

            //DAY_OF_YEAR
            SQLiteColumn dayOfYearColumn = new SQLiteColumn("DAY_OF_YEAR", SQLiteDBType.NVarChar, 4);
            // The key is the four-character day-of-year text together with the year, so each day
            // appears at most once per year.
            dayOfYearColumn.PrimaryKey = true;

            //YEAR
            SQLiteColumn yearColumn = new SQLiteColumn("YEAR", SQLiteDBType.Integer);
            yearColumn.PrimaryKey = true;

            //HALF_HOLIDAY
            SQLiteColumn halfHolidayColumn = new SQLiteColumn("HALF_HOLIDAY", SQLiteDBType.Bool);

            //PREVIOUS_HALF_HOLIDAY
            SQLiteColumn previousHalfHolidayColumn = new SQLiteColumn("PREVIOUS_HALF_HOLIDAY", SQLiteDBType.Bool);

            //CLOSURE_DAY
            SQLiteColumn closureDayColumn = new SQLiteColumn("CLOSURE_DAY", SQLiteDBType.Bool);

            //Holidays columns
            tableColumns.Add(dayOfYearColumn);
            tableColumns.Add(yearColumn);
            tableColumns.Add(halfHolidayColumn);
            tableColumns.Add(previousHalfHolidayColumn);
            tableColumns.Add(closureDayColumn);

            SQLiteTable holidaysTable = new SQLiteTable(TABLE_NAME);
            holidaysTable.CreateTable(tableColumns);

            insertStatement = holidaysTable.GetInsertStatement();
        }

        public static void Insert(IEnumerable<Holiday> holidays, bool deleteAllBeforeInsert)
        {
            if (holidays == null)
                return;

            System.Data.SQLite.SQLiteTransaction transaction = null;

            try
            {
                transaction = SQLiteDatabase.Connection.BeginTransaction();

                if (deleteAllBeforeInsert)
                {
                    string deleteCmd = "DELETE FROM HOLIDAYS";
                    SQLiteDatabase.ExecuteNonQuery(deleteCmd, transaction);
                }

                foreach (Holiday holiday in holidays)
                {
                    // Boolean.GetHashCode returns 1 for true and 0 for false, so the three flags
                    // are written as integers.
                    string insertCmd = DBUtils.EscapeCommand(insertStatement,
                                                             holiday.DayOfYear,
                                                             holiday.Year,
                                                             holiday.HalfHoliday.GetHashCode(),
                                                             holiday.PreviousHalfHoliday.GetHashCode(),
                                                             holiday.CompanyClosure.GetHashCode());
                    SQLiteDatabase.ExecuteNonQuery(insertCmd, transaction);
                }

                transaction.Commit();
            }
            catch (Exception e)
            {
                transaction.Rollback();
                ExceptionManager.ManageClassException(e);
            }
        }

        /// <summary>
        /// Runs outside any transaction; an error is passed to ExceptionManager.
        /// </summary>
        public static void DeleteAll()
        {
            try
            {
                string deleteCmd = "DELETE FROM HOLIDAYS";
                SQLiteDatabase.ExecuteNonQuery(deleteCmd);
            }
            catch (Exception e)
            {
                ExceptionManager.ManageClassException(e);
            }
        }

        public static List<Holiday> GetAllBy(string filter)
        {
            List<Holiday> holidays = new List<Holiday>();

            string where = filter == string.Empty ? string.Empty : " WHERE " + filter;
            // DAY_OF_YEAR is an NVarChar column, so within a year the rows sort by text rather
            // than numerically; an empty filter returns every row.
            string query = "SELECT * FROM HOLIDAYS" + where + " ORDER BY YEAR, DAY_OF_YEAR ASC";
            using (System.Data.SQLite.SQLiteDataReader reader = SQLiteDatabase.ExecuteReader(query))
            {
                while (reader.Read())
                {
                    Holiday holiday = GetOneFromReader(reader);
                    holidays.Add(holiday);
                }
            }

            return holidays;
        }

        private static Holiday GetOneFromReader(System.Data.SQLite.SQLiteDataReader reader)
        {
            // bool.Parse accepts only "True" or "False" (in any case), so reading depends on the
            // reader returning the three flag columns as booleans.
            Holiday holidayReturn = new Holiday()
            {
                DayOfYear = reader["DAY_OF_YEAR"].ToString(),
                Year = int.Parse(reader["YEAR"].ToString()),
                HalfHoliday = bool.Parse(reader["HALF_HOLIDAY"].ToString()),
                PreviousHalfHoliday = bool.Parse(reader["PREVIOUS_HALF_HOLIDAY"].ToString()),
                CompanyClosure = bool.Parse(reader["CLOSURE_DAY"].ToString())
            };

            return holidayReturn;
        }

        public static void LoadToCrontab()
        {
            List<Holiday> holidays = GetAllBy(string.Empty);

            // Loads every stored holiday into the scheduler, with no filter by year.
            Cronjob.LoadHolidays(holidays.Select(h => h.Date).ToList());
        }

        #endregion

        #endregion //Static Members

        #region Instance Members

        #region Constructors

        #endregion //Constructors

        #region Instance Variables

        /// <summary>
        /// This insert template is shared by all calls and stays empty until CreateTable fills it.
        /// </summary>
        private static string insertStatement = string.Empty;

        #endregion

        #endregion //Instance Members
    }
}
