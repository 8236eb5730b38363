/*
 * Keeps a local SQLite table of reservation dishes whose columns DATE_MEAL, IDMENU and IDDISH are
 * marked as primary key. CreateTable defines the table and caches its insert statement.
 * WebServiceDownload then replaces the table's whole contents with a downloaded list inside one
 * transaction. CreateTable must run first, since WebServiceDownload builds every row from the
 * cached statement.
 */
using System;
using System.Collections.Generic;
using IxmeTia.Interfaces.HM3.Classes;
using SQLiteDBManager;
using System.Collections;

namespace IxmeTia.Interfaces.HM3.ClassDBWrappers
{
	public class HM3ReservationDishDAO
	{
        #region Consts

	    private const string TABLE_NAME = "HM3_DISHES";

        #endregion Consts

		/// <summary>
		/// Stays empty until CreateTable fills it from the table definition.
		/// </summary>
		private static string insertStatement = string.Empty;

		#region Access to Dynamically-created Table

		public static void CreateTable()
		{
			List<SQLiteColumn> columnsDef = new List<SQLiteColumn>();

			SQLiteDBManager.SQLiteColumn dateMeal = new SQLiteColumn("DATE_MEAL", SQLiteDBType.Date);
			dateMeal.PrimaryKey = true;
			SQLiteDBManager.SQLiteColumn menuCode = new SQLiteColumn("IDMENU", 10);
			menuCode.PrimaryKey = true;
			SQLiteDBManager.SQLiteColumn dishCode = new SQLiteColumn("IDDISH", 10);
			dishCode.PrimaryKey = true;
			SQLiteDBManager.SQLiteColumn dishDesc = new SQLiteColumn("DSDISH", 50);

			columnsDef.Add(dateMeal);
			columnsDef.Add(menuCode);
			columnsDef.Add(dishCode);
			columnsDef.Add(dishDesc);

			SQLiteDBManager.SQLiteTable tableDef = new SQLiteTable(HM3ReservationDishDAO.TABLE_NAME);

			tableDef.CreateTable(columnsDef);

			insertStatement = tableDef.GetInsertStatement();
		}

		/// <summary>
		/// Populate the sqlite's local table with the service's response.
		/// </summary>
		public static void WebServiceDownload(DateTime date, IEnumerable<HM3ReservationDish> list)
		{
			// A null list leaves the table untouched; an empty list still clears it and commits.
			if (null == list) { return; }

			System.Data.SQLite.SQLiteTransaction transaction = null;
			try
			{
				//Start transaction to avoid synchronous writes
				transaction = SQLiteDatabase.Connection.BeginTransaction();

				//Clear local data.

				SQLiteDatabase.ExecuteNonQuery("DELETE FROM " + HM3ReservationDishDAO.TABLE_NAME, transaction);

				//Insert new data.

				foreach (HM3ReservationDish dish in list)
				{
					// Every row gets the same date argument. For example, three dishes downloaded
					// for one date all get that DATE_MEAL value, differing only in menu code, dish
					// code and description.
					string insertcommand = DBUtils.EscapeCommand(HM3ReservationDishDAO.insertStatement, date, dish.MenuCode, dish.DishCode, dish.DishDesc);
					SQLiteDatabase.ExecuteNonQuery(insertcommand, transaction);
				}
				
				// The delete and all inserts take effect together only here.
				transaction.Commit();
			}
			catch (Exception ex)
			{			
				// The transaction is null if BeginTransaction itself failed; otherwise the
				// rollback restores the previous rows. The exception then goes to ExceptionManager
				// and is not rethrown in this method.
				if (transaction != null)
					transaction.Rollback();
				ZTUtilities.ExceptionManager.ManageClassException(ex);
			}
		}

		#endregion Access to Dynamically-created Table
	}
}
