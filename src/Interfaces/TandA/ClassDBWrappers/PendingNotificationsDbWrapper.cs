/*
 * Keeps a local SQLite copy of pending notification counts, one row per IDSUBCOMP and IDSUBJECT
 * pair holding a NUMBER. CreateTable builds the table and caches its insert statement in a static
 * field, which Insert reuses for every row, so CreateTable must run first. Insert writes a whole
 * batch in one transaction and can wipe the table beforehand. DeleteAll empties the table outside
 * any transaction.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using SQLiteDBManager;
using ZTUtilities;

namespace IxmeTia.Interfaces.TandA.ClassDBWrappers
{
    public class PendingNotificationsDbWrapper
    {
        private const string TABLE_NAME = "PENDING_NOTIFICATIONS";

        /// <summary>
        /// Shared by every call to Insert and filled only by CreateTable.
        /// </summary>
        static string insertStatement = string.Empty;


        public static void CreateTable()
        {
            List<SQLiteColumn> cols = new List<SQLiteColumn>();

            // The two key columns together form a composite primary key, so each subcomp and
            // subject pair appears at most once.
            SQLiteColumn c1 = new SQLiteColumn("IDSUBCOMP", 6);
            c1.PrimaryKey = true;
            SQLiteColumn c2 = new SQLiteColumn("IDSUBJECT", 16);
            c2.PrimaryKey = true;
            SQLiteColumn c3 = new SQLiteColumn("NUMBER", SQLiteDBType.Int);
            cols.Add(c1);
            cols.Add(c2);
            cols.Add(c3);
        
            SQLiteTable table = new SQLiteTable(TABLE_NAME);
            table.CreateTable(cols);

            // The statement is built with the ignore-conflict clause, so a row whose key already
            // exists is skipped instead of failing the batch.
            insertStatement = table.GetInsertStatement(OptionalConflictClause.IgnoreConflictingRow);

        }


        public static void Insert(IEnumerable<ZTTransactions.Classes.PendingNotification> notifies, bool deleteAllBeforeInsert)
        {

            // A null batch returns at once, so even a requested delete-all is not carried out.
            if (notifies == null)
                return;

            SQLiteTransaction trans = null;
            
            try
            {

                trans = SQLiteDatabase.Connection.BeginTransaction();

                // The delete runs inside the same transaction as the inserts, so the table is
                // never left empty if a later insert fails.
                if (deleteAllBeforeInsert)
                {
                    string del = "DELETE FROM " + TABLE_NAME;

                    SQLiteDatabase.ExecuteNonQuery(del, trans);
                }

                
                foreach (ZTTransactions.Classes.PendingNotification item in notifies)
                {
                    // The cached statement is filled with the item's three values for each row.
                    string Insert_stat = DBUtils.EscapeCommand(insertStatement, item.IdSubcomp, item.IdSubject, item.Number);

                    SQLiteDatabase.ExecuteNonQuery(Insert_stat, trans);
                }

                trans.Commit();
            }
            catch (Exception ex)
            {
                // Rolling back undoes both the optional delete and every insert made so far,
                // restoring the table to its state before the call.
                if (trans != null)
                    trans.Rollback();
                ExceptionManager.ManageClassException(ex);
            }
        }

        public static void DeleteAll()
        {
            try
            {
                string del = "DELETE FROM " + TABLE_NAME;
                SQLiteDatabase.ExecuteNonQuery(del);
            }
            catch (Exception ex)
            {
                ExceptionManager.ManageClassException(ex);
            }
        }

        private ZTTransactions.Classes.PendingNotification GetOneFromReader(SQLiteDataReader reader)
        {
            ZTTransactions.Classes.PendingNotification item = new ZTTransactions.Classes.PendingNotification();

            item.IdSubcomp = reader["IDSUBCOMP"].ToString();
            item.IdSubject = reader["IDSUBJECT"].ToString();
            item.Number = int.Parse(reader["NUMBER"].ToString());
            

            return item;
        }


    }

}
