/*
 * Keeps a local SQLite table of the dishes in each reservation transaction and replaces its whole
 * contents from a downloaded list. CreateTable defines the table and stores its insert template in
 * a static field that WebServiceDownload needs. The download clears the table and writes one
 * numbered row per dish inside a single transaction, rolling back if any step throws.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using SQLiteDBManager;
using IxmeTia.Interfaces.HM3.Classes;
using CommonUtilities.ExtensionMethods;

namespace IxmeTia.Interfaces.HM3.ClassDBWrappers
{
    public class HM3ReservationDetailDAO
    {
        private const string TABLE_NAME = "HM3_RESERV_D";

        private static string insertStatement = String.Empty;

        public static void CreateTable()
        {
            // The key is date, transaction code and a running number, so the same dish can appear
            // twice in one transaction as separate rows.
            List<SQLiteColumn> tableData = new List<SQLiteColumn>();
            SQLiteColumn column1 = new SQLiteColumn("DATE_MEAL", DBUtils.DateInt);
            column1.PrimaryKey = true;
            SQLiteColumn column2 = new SQLiteColumn("IDTRANS", 50);
            column2.PrimaryKey = true;
            SQLiteColumn column3 = new SQLiteColumn("PROG", DBUtils.IntType);
            column3.PrimaryKey = true;
            SQLiteColumn column4 = new SQLiteColumn("IDMENU", 10);
            SQLiteColumn column5 = new SQLiteColumn("IDDISH", 10);
            SQLiteColumn column6 = new SQLiteColumn("QUANTITY", DBUtils.IntType);

            tableData.Add(column1);
            tableData.Add(column2);
            tableData.Add(column3);
            tableData.Add(column4);
            tableData.Add(column5);
            tableData.Add(column6);

            SQLiteTable table = new SQLiteTable(TABLE_NAME);
            table.CreateTable(tableData);

            // Insert statement
            insertStatement = table.GetInsertStatement();
        }

        /// <summary>
        /// Every row gets the same date argument. A null list returns with the table unchanged.
        /// </summary>
        public static void WebServiceDownload(DateTime date, IEnumerable<HM3ReservationDetailTransactionJSON> list)
        {
            if (list == null)
                return;

            SQLiteTransaction trans = null;
            try
            {
                trans = SQLiteDatabase.Connection.BeginTransaction();

                // Delete
                SQLiteDatabase.ExecuteNonQuery(@"DELETE FROM HM3_RESERV_D", trans);

                string sql;
                foreach(var t in list)
                {
                    // Numbering restarts for each transaction, so a transaction with three dishes
                    // gets PROG 1, 2 and 3, and the next one starts again at 1.
                    int counter = 0;
                    // Insert new Data
                    foreach (var d in t.Dishes)
                    {
                        counter++;
                        sql = DBUtils.EscapeCommand(insertStatement,
                            date,
                            t.TransactionCode,
                            counter,
                            "NULL",
                            d.DishCode,
                            d.Qty
                            );
                        SQLiteDatabase.ExecuteNonQuery(sql, trans);
                    }
                }
                // Committing once after all transactions means readers never see a partly rebuilt
                // table.
                trans.Commit();
            }
            catch (Exception exc)
            {
                if (trans != null)
                    trans.Rollback();
                ZTUtilities.ExceptionManager.ManageClassException(exc);
            }
        }
    }
}
