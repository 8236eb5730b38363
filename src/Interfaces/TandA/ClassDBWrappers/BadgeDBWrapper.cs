/*
 * Keeps badge records in a local SQLite table called BADGES and reads them back as Badge objects.
 * CreateTable defines the columns, with IDTICKET as primary key, and caches an insert statement
 * with a REPLACE conflict clause. Insert then fills that statement once per badge inside a single
 * transaction. The delete methods work on the shared connection, and GetAllBy selects with a
 * caller-supplied condition and maps each row through GetOneFromReader. Exceptions from inserts
 * and deletes go to ExceptionManager.ManageClassException, while GetAllBy lets them propagate to
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using SQLiteDBManager;
using ZTUtilities;
using ZTTransactions.Classes;

namespace IxmeTia.Interfaces.TandA.ClassDBWrappers
{
    /// <summary>
    /// Static class with helper methods to use Data from DataBase
    /// </summary>
    public static class BadgeDbWrapper
    {
        /// <summary>
        /// Database table name
        /// </summary>
        private const string TABLE_NAME = "BADGES";

        /// <summary>
        /// Insert string upper level to easily inserting all the rows
        /// </summary>
        private static String insertStatement = string.Empty;

        /// <summary>
        /// Sentence that creates the Badge table
        /// </summary>
        public static void CreateTable()
        {
            List<SQLiteColumn> columns = new List<SQLiteColumn>();

            SQLiteColumn col_idTicket = new SQLiteColumn("IDTICKET", 40);
            // As the primary key, IDTICKET works with the REPLACE insert so that a badge whose
            // ticket already exists overwrites the old row instead of failing.
            col_idTicket.PrimaryKey = true;

            SQLiteColumn col_idSubcomp = new SQLiteColumn("IDSUBCOMP", 6);

            SQLiteColumn col_idSubject = new SQLiteColumn("IDSUBJECT", 16);

            SQLiteColumn col_Ok = new SQLiteColumn("OK", SQLiteDBType.Boolean);

            SQLiteColumn col_OkPres = new SQLiteColumn("OKPRES", SQLiteDBType.Boolean);

            SQLiteColumn col_OkMens = new SQLiteColumn("OKMENS", SQLiteDBType.Boolean);

            SQLiteColumn col_OkProd = new SQLiteColumn("OKPROD", SQLiteDBType.Boolean);

            SQLiteColumn col_OkAcce = new SQLiteColumn("OKACCE", SQLiteDBType.Boolean);

            columns.Add(col_idTicket);
            columns.Add(col_idSubcomp);
            columns.Add(col_idSubject);
            columns.Add(col_Ok);
            columns.Add(col_OkPres);
            columns.Add(col_OkMens);
            columns.Add(col_OkProd);
            columns.Add(col_OkAcce);

            var table = new SQLiteTable(TABLE_NAME);
            table.CreateTable(columns);
            // Insert depends on this cached statement, which is empty until CreateTable has run in
            // the process, so table creation must come first.
            insertStatement = table.GetInsertStatement(OptionalConflictClause.Replace);
        }

        /// <summary>
        /// Static method to insert the received badges into the DB.
        /// </summary>
        /// <param name="badges"></param>
        /// <param name="deleteAllBeforeInsert"></param>
        public static void Insert(IEnumerable<Badge> badges, bool deleteAllBeforeInsert)
        {
            // A null sequence does nothing. An empty one still opens and commits a transaction, so
            // with deleteAllBeforeInsert set it simply clears the table.
            if (badges == null)
                return;
            SQLiteTransaction transaction = null;
            try
            {
                // One transaction covers the optional delete and every insert, so they are
                // committed together or rolled back together.
                transaction = SQLiteDatabase.Connection.BeginTransaction();
                if (deleteAllBeforeInsert)
                {
                    string deleteStatement = @"DELETE FROM " + TABLE_NAME;
                    SQLiteDatabase.ExecuteNonQuery(deleteStatement, transaction);
                }
                foreach (Badge badge in badges)
                {
                    // The values must follow the column order set in CreateTable: IDTICKET,
                    // IDSUBCOMP, IDSUBJECT, OK, OKPRES, OKMENS, OKPROD, OKACCE.
                    // Boolean.GetHashCode yields 1 for true and 0 for false.
                    string realInsertStatement = DBUtils.EscapeCommand(insertStatement, badge.IdTicket, badge.IdSubcomp, badge.IdSubject, badge.Ok.GetHashCode(), badge.OkPres.GetHashCode(),
                                                                        badge.OkMens.GetHashCode(), badge.OkProd.GetHashCode(), badge.OkAcce.GetHashCode());
                    SQLiteDatabase.ExecuteNonQuery(realInsertStatement, transaction);
                }
                transaction.Commit();
            }
            catch (Exception ex)
            {
                // The transaction is still null when BeginTransaction itself threw, so there is
                // nothing to roll back in that case.
                if (transaction != null)
                    transaction.Rollback();
                ExceptionManager.ManageClassException(ex);
            }
        }

        public static void DeleteOneByIdTicket(string idTicket)
        {
            try
            {
                // The ticket is bound as a parameter, and the delete runs outside any transaction.
                // An id that matches no row leaves the table unchanged.
                string deleteStatement = "DELETE FROM BADGES WHERE IDTICKET=@idTicket";
                var command = new SQLiteCommand(deleteStatement, SQLiteDatabase.Connection);
                command.Parameters.AddWithValue("@idTicket", idTicket);
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ExceptionManager.ManageClassException(ex);
            }
        }

        public static void DeleteByIdCompanyIdSubject(string idSubcomp, string idSubject)
        {
            try
            {
                // A row is removed only when both IDSUBCOMP and IDSUBJECT match, so every badge of
                // that subject in that subcompany is deleted.
                string deleteStatement = "DELETE FROM BADGES WHERE IDSUBCOMP=@idSubcomp AND IDSUBJECT=@idSubject";
                var command = new SQLiteCommand(deleteStatement, SQLiteDatabase.Connection);
                command.Parameters.AddWithValue("@idSubcomp", idSubcomp);
                command.Parameters.AddWithValue("@idSubject", idSubject);
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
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

        /// <summary>
        /// Get the badges from the DB table based on the filter given
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public static IEnumerable<Badge> GetAllBy(string filter)
        {
            List<Badge> badges = new List<Badge>();
            // An empty filter selects every row. Any other text is appended verbatim after WHERE,
            // so it must be a valid SQLite condition over the column names above.
            string condition = filter == string.Empty ? string.Empty : " WHERE " + filter;
            string realSelectStatement = "SELECT * FROM " + TABLE_NAME + condition;

            using (var myReader = SQLiteDatabase.ExecuteReader(realSelectStatement))
            {
                while (myReader.Read())
                {
                    Badge badge = GetOneFromReader(myReader);
                    badges.Add(badge);
                }
            }
            return badges;
        }

        /// <summary>
        /// Creates an instance of a badge and fill it with the properties of the reader argument
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        private static Badge GetOneFromReader(SQLiteDataReader reader)
        {
            // Each flag is read through Boolean.Parse on the stored value's string form, which
            // accepts only "True" or "False" (case-insensitive) and throws FormatException
            // otherwise.
            return new Badge()
            {
                IdTicket = reader["IDTICKET"].ToString(),
                IdSubcomp = reader["IDSUBCOMP"].ToString(),
                IdSubject = reader["IDSUBJECT"].ToString(),
                Ok = Boolean.Parse(reader["OK"].ToString()),
                OkPres = Boolean.Parse(reader["OKPRES"].ToString()),
                OkMens = Boolean.Parse(reader["OKMENS"].ToString()),
                OkProd = Boolean.Parse(reader["OKPROD"].ToString()),
                OkAcce = Boolean.Parse(reader["OKACCE"].ToString())
            };
        }
    }
}
