/*
 * Records, for each meal date and canteen, when a download was done, in the HM3__DOWNLOAD table.
 * CreateTable must run first: it creates the table and builds the insert statement that
 * SetDownload uses, which stays empty until then. SetDownload stamps the current time and
 * GetDownload reads it back. ResetDownload and DeleteAllFromDatabase clear the table.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data.Common;
using SQLiteDBManager;

using IxmeTia.Interfaces.HM3.Classes;

namespace IxmeTia.Interfaces.HM3.ClassDBWrappers
{
    public class HM3DownloadDAO
    {
	    private const string TABLE_NAME = "HM3__DOWNLOAD";

	    private static string insertStatement = string.Empty;

        public static void CreateTable()
        {
            List<SQLiteColumn> columns = new List<SQLiteColumn>();
            
            SQLiteColumn date_meal = new SQLiteColumn("DATE_MEAL", SQLiteDBType.Date);
            // DATE_MEAL and IDCANTEEN together form the key, so there is at most one row per date
            // and canteen.
            date_meal.PrimaryKey = true;			
			SQLiteColumn idcanteen = new SQLiteColumn("IDCANTEEN", 10);
			idcanteen.PrimaryKey = true;
			SQLiteColumn ts = new SQLiteColumn("TS_DOWNLOAD", SQLiteDBType.UtcDateTime);

			columns.Add(date_meal);
			columns.Add(idcanteen);
			columns.Add(ts);

			SQLiteTable table = new SQLiteTable(TABLE_NAME);
			table.CreateTable(columns);

			// Because of the replace conflict clause, a second SetDownload for the same date and
			// canteen overwrites the row and updates its timestamp instead of failing.
			insertStatement = table.GetInsertStatement(OptionalConflictClause.Replace);
		}
		#region INTERFACE
		internal static void SetDownload(DateTime date, HM3Canteen canteen)
		{
			string command = DBUtils.EscapeCommand(insertStatement, 
				date,
				canteen.Code,
				DateTime.Now );

			SQLiteDatabase.ExecuteNonQuery(command);
		}		

		internal static bool GetDownload(DateTime date, HM3Canteen canteen, out DateTime timestamp)
		{
			timestamp = DateTime.MinValue;

			string command = "SELECT * FROM HM3__DOWNLOAD WHERE DATE_MEAL = @date AND IDCANTEEN = @canteen";

			using (SQLiteCommand cmd = new SQLiteCommand(command, SQLiteDatabase.Connection))
			{
				// Only the day is matched: the time part is always formatted as 00:00:00, whatever
				// time the given date carries.
				cmd.Parameters.AddWithValue("@date", date.Date.ToString("yyyy-MM-dd HH:mm:ss"));
				cmd.Parameters.AddWithValue("@canteen", Convert.ToString(canteen.Code));

				using (SQLiteDataReader r = cmd.ExecuteReader())
				{
					// With no matching row, the timestamp stays DateTime.MinValue and false is
					// returned.
					if (!r.HasRows)
						return false;

					r.Read();
					timestamp = DateTime.Parse(r["TS_DOWNLOAD"].ToString());

					return true;
				}
			}
		}

		internal static void ResetDownload(DateTime date, HM3Canteen canteen)
		{
			DeleteAllFromDatabase();
		}
		#endregion

        public static void DeleteAllFromDatabase()
        {
            SQLiteTransaction t = null;
            try
            {
                t = SQLiteDatabase.Connection.BeginTransaction();
                SQLiteDatabase.ExecuteNonQuery("DELETE FROM HM3__DOWNLOAD", t);
                t.Commit();
            }
            catch (Exception ex)
            {
                // On failure the delete is rolled back, so the table keeps its rows. The exception
                // goes to the exception manager and is not rethrown to the caller.
                if (t != null)
                    t.Rollback();
                ZTUtilities.ExceptionManager.ManageClassException(ex);
            }
        }
    }
}
