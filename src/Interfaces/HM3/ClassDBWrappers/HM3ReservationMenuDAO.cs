/*
 * Keeps a SQLite table of menus keyed by meal date and menu code, and replaces its whole contents
 * each time a downloaded list is stored. CreateTable must run first, because it builds the table
 * and caches the insert statement that WebServiceDownload fills in.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using SQLiteDBManager;
using IxmeTia.Interfaces.HM3.Classes;
using ZTUtilities;

namespace IxmeTia.Interfaces.HM3.ClassDBWrappers
{
	public class HM3ReservationMenuDAO
	{
private const string TABLE_NAME = "HM3_MENUS";

		private static string insertStatement = string.Empty;

		public static void CreateTable()
		{
			List<SQLiteColumn> columns = new List<SQLiteColumn>();

			SQLiteColumn col1 = new SQLiteColumn("DATE_MEAL", SQLiteDBType.Date)
			{
				PrimaryKey = true
			};	columns.Add(col1);

			SQLiteColumn col2 = new SQLiteColumn("IDMENU", 10) 
			{
				PrimaryKey = true
			};	columns.Add(col2);
			
			SQLiteColumn col3 = new SQLiteColumn("DSMENU", 50);	columns.Add(col3);
	
			SQLiteTable table = new SQLiteTable(TABLE_NAME);
			table.CreateTable(columns);

			insertStatement = table.GetInsertStatement();

		}

		public static void WebServiceDownload(DateTime date, IEnumerable<HM3ReservationMenu> list)
		{
			// A null list leaves the table untouched, while an empty list still clears it.
			if (list == null) return;
			SQLiteTransaction transaction = null;

			try
			{
				// The delete and all inserts share one transaction, so any failure restores the
				// previous menus.
				transaction = SQLiteDatabase.Connection.BeginTransaction();

				// fully refresh for each loaded date
				SQLiteDatabase.ExecuteNonQuery("DELETE FROM " + HM3ReservationMenuDAO.TABLE_NAME, transaction);

				string insertCmd;
				//Per ogni record scarica 
				foreach (HM3ReservationMenu menu in list)
				{
					// Every row takes the passed date, so a menu code repeated in the list breaks
					// the key and rolls back everything.
					insertCmd = DBUtils.EscapeCommand(HM3ReservationMenuDAO.insertStatement, date, menu.MenuCode, menu.MenuDesc);
					SQLiteDatabase.ExecuteNonQuery(insertCmd, transaction);
				}

				transaction.Commit();

			}
			catch (Exception ex)
			{
				if (transaction != null)
					transaction.Rollback();
				ExceptionManager.ManageClassException(ex);
			}
		}

	}
}
