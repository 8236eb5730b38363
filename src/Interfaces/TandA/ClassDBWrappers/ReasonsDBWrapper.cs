/*
 * Stores reason codes and their descriptions in a local SQLite table called REASONS and reads them
 * back as Reason objects. CreateTable defines the two columns and caches a REPLACE insert
 * statement, and Insert fills it inside one transaction. GetAllBy returns rows sorted by code,
 * GetById returns one reason, and GetCount counts the rows.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using SQLiteDBManager;
using ZTUtilities;
using ZTTransactions.Classes;

namespace IxmeTia.Interfaces.TandA.ClassDBWrappers
{
    public class ReasonsDbWrapper
    {
        private const string TABLE_NAME = "REASONS";
        private static string insertStatement = string.Empty;
        public static void CreateTable()
        {
            List<SQLiteColumn> columns = new List<SQLiteColumn>();

            SQLiteColumn col_codReason = new SQLiteColumn("CODREASON", 2);
            // CODREASON is the primary key, so inserting a code that already exists replaces the
            // old description.
            col_codReason.PrimaryKey = true;

            SQLiteColumn col_cod = new SQLiteColumn("DSREASON", 20);

            columns.Add(col_codReason);
            columns.Add(col_cod);

            var table = new SQLiteTable(TABLE_NAME);
            table.CreateTable(columns);
            // Insert uses this cached statement, so CreateTable has to run before the first
            // Insert.
            insertStatement = table.GetInsertStatement(OptionalConflictClause.Replace);
        }

        public static void Insert(IEnumerable<Reason> reasons, bool deleteAllBeforeInsert)
        {
            if (reasons == null)
                return;
            SQLiteTransaction transaction = null;
            try
            {
                // The optional delete and all inserts share this transaction and are committed or
                // rolled back as one unit.
                transaction = SQLiteDatabase.Connection.BeginTransaction();
                if (deleteAllBeforeInsert)
                {
                    string deleteStatement = @"DELETE FROM " + TABLE_NAME;
                    SQLiteDatabase.ExecuteNonQuery(deleteStatement, transaction);
                }
                foreach (Reason reason in reasons)
                {
                    // The arguments follow the column order from CreateTable: code first, then
                    // description.
                    string realInsertStatement = DBUtils.EscapeCommand(insertStatement, reason.CodReason, reason.DsReason);
                    SQLiteDatabase.ExecuteNonQuery(realInsertStatement, transaction);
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

        public static void DeleteAll()
        {
            try
            {
                string deleteStatement = @"DELETE FROM " + TABLE_NAME;
                SQLiteDatabase.ExecuteNonQuery(deleteStatement);
            }
            catch (Exception ex)
            {
                ExceptionManager.ManageClassException(ex);
            }
        }

        public static List<Reason> GetAllBy(string filter)
        {
            List<Reason> reasons = new List<Reason>();
            // An empty filter returns every reason. Otherwise the filter is placed verbatim
            // between WHERE and the ORDER BY clause.
            string condition = filter == string.Empty ? string.Empty : " WHERE " + filter;
            string realSelectStatement = "SELECT * FROM " + TABLE_NAME + condition + " ORDER BY CODREASON ASC";

            using (SQLiteDataReader myReader = SQLiteDatabase.ExecuteReader(realSelectStatement))
            {
                while (myReader.Read())
                {
                    Reason reason = GetOneFromReader(myReader);
                    reasons.Add(reason);
                }
            }
            return reasons;
        }

        public static Reason GetById(string idReason)
        {
            // When no row matches, a fresh Reason is returned instead of null, so callers receive
            // an object with default fields.
            Reason reason = new Reason();

            var selectStatement = string.Format("SELECT * FROM {0} WHERE CODREASON = @idReason", TABLE_NAME);
            var command = new SQLiteCommand(selectStatement, SQLiteDatabase.Connection);
            command.Parameters.AddWithValue("@idReason", idReason);
            using (SQLiteDataReader myReader = command.ExecuteReader())
            {
                // The code is the primary key, so at most one row can match.
                while (myReader.Read())
                {
                    reason = GetOneFromReader(myReader);
                }
            }
            return reason;
        }

        public static int GetCount()
        {
            string realSelectStatement = "SELECT COUNT(*) FROM REASONS";
            // The COUNT(*) scalar is converted to text and parsed back into an int.
            int count = int.Parse(SQLiteDatabase.ExecuteScalar(realSelectStatement).ToString());
            return count;
        }
        private static Reason GetOneFromReader(SQLiteDataReader reader)
        {
            return new Reason()
            {
                CodReason = reader["CODREASON"].ToString(),
                  DsReason = reader["DSREASON"].ToString()
            };
        }
    }
}
