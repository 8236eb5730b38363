/*
 * Keeps a local SQLite table of meal reservations and replaces its whole contents from a
 * downloaded list. CreateTable builds the table with a five-column composite key and stores its
 * insert template in a static field, so it has to run before WebServiceDownload. The download then
 * deletes every row and inserts one row per reservation, all inside a single transaction.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using SQLiteDBManager;
using IxmeTia.Interfaces.HM3.Classes;
using CommonUtilities.ExtensionMethods;

namespace IxmeTia.Interfaces.HM3.ClassDBWrappers
{
    public class HM3ReservationDAO
    {
        private const string TABLE_NAME = "HM3_RESERV";

        /// <summary>
        /// Insert template set by CreateTable and reused for each row by WebServiceDownload; its
        /// values are filled in the order the columns are added there.
        /// </summary>
        private static string insertStatement = String.Empty;

        public static void CreateTable()
        {
            // Columns are added in the order the insert values are passed later: date, canteen,
            // company, subject, time, transaction, menu.
            List<SQLiteColumn> tableData = new List<SQLiteColumn>();
            SQLiteColumn column1 = new SQLiteColumn("DATE_MEAL", DBUtils.DateInt);
            column1.PrimaryKey = true;
            SQLiteColumn column2 = new SQLiteColumn("IDCANTEEN", 10);
            column2.PrimaryKey = true;
            SQLiteColumn column3 = new SQLiteColumn("IDSUBCOMP", 6);
            column3.PrimaryKey = true;
            SQLiteColumn column4 = new SQLiteColumn("IDSUBJECT", 16);
            column4.PrimaryKey = true;
            // Meal time is part of the key, so one subject can have several reservations on the
            // same day, canteen and company at different times.
            SQLiteColumn column5 = new SQLiteColumn("TIME_MEAL", 4);
            column5.PrimaryKey = true;
            SQLiteColumn column6 = new SQLiteColumn("IDTRANS", 50);
            SQLiteColumn column7 = new SQLiteColumn("IDMENU", 10);

            tableData.Add(column1);
            tableData.Add(column2);
            tableData.Add(column3);
            tableData.Add(column4);
            tableData.Add(column5);
            tableData.Add(column6);
            tableData.Add(column7);

            SQLiteTable table = new SQLiteTable(TABLE_NAME);
            table.CreateTable(tableData);

            // Insert statement
            insertStatement = table.GetInsertStatement();
        }

        /// <summary>
        /// A null list returns before any transaction starts, leaving the existing rows untouched.
        /// </summary>
        public static void WebServiceDownload(DateTime date, string canteen, IEnumerable<HM3Reservation> list)
        {
            if (list == null)
                return;

            SQLiteTransaction trans = null;
            try
            {
                trans = SQLiteDatabase.Connection.BeginTransaction();

                // Delete
                SQLiteDatabase.ExecuteNonQuery(@"DELETE FROM HM3_RESERV", trans);

                string sql;
                // Insert new Data
                foreach (var r in list)
                {
                    sql = DBUtils.EscapeCommand(insertStatement,
                        date,
                        canteen,
                        r.IdCompany,
                        r.IdSubject,
                        CommonUtilities.ExtensionMethods.ExtensionMethods.ToString(r.Time, "HHmm"),
                        r.TransactionCode,
                        r.MenuCode
                        );
                    SQLiteDatabase.ExecuteNonQuery(sql, trans);
                }
                // Only the commit makes the delete and the inserts visible; a failure anywhere in
                // the loop skips it.
                trans.Commit();
            }
            catch (Exception exc)
            {
                // trans stays null if BeginTransaction itself failed, so Rollback is guarded; the
                // exception is then handed to the shared exception manager.
                if (trans != null)
                    trans.Rollback();
                ZTUtilities.ExceptionManager.ManageClassException(exc);
            }
        }
    }
}
