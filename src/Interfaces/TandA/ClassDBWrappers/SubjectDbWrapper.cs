/*
 * Stores subjects (company, id, surname and name) in the SQLite SUBJECTS table. CreateTable builds
 * the table with a composite key on IDSUBCOMP and IDSUBJECT and caches an insert-or-replace
 * statement. Insert fills that statement once per subject, so CreateTable must run before Insert
 * in the process. Insert and DeleteAll pass any exception to ExceptionManager rather than letting
 * it propagate from here.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using ZTTransactions.Classes;
using SQLiteDBManager;
using ZTUtilities;

namespace IxmeTia.Interfaces.TandA.ClassDBWrappers
{
    public class SubjectDbWrapper
    {
        private const string TABLE_NAME= "SUBJECTS";

        /// <summary>
        /// Filled only by CreateTable; Insert depends on it.
        /// </summary>
        private static string insertStatement = String.Empty;

        public static void CreateTable()
        {
            List<SQLiteDBManager.SQLiteColumn> columns = new List<SQLiteDBManager.SQLiteColumn>();
            // IDSUBCOMP and IDSUBJECT together form the key, so with the REPLACE clause a second
            // subject with the same pair overwrites the first row.
            SQLiteColumn column1 = new SQLiteColumn("IDSUBCOMP", 6) { PrimaryKey = true };
            SQLiteColumn column2 = new SQLiteColumn("IDSUBJECT", 16) { PrimaryKey = true };
            SQLiteColumn column3 = new SQLiteColumn("SURNAME", 40);
            SQLiteColumn column4 = new SQLiteColumn("NAME", 40);

            columns.Add(column1);
            columns.Add(column2);
            columns.Add(column3);
            columns.Add(column4);

            SQLiteTable table = new SQLiteTable(TABLE_NAME);
            table.CreateTable(columns);
            insertStatement = table.GetInsertStatement(OptionalConflictClause.REPLACE);
        }

        /// <summary>
        /// Insert elements in table with one transaction
        /// </summary>
        /// <param name="subjects">Subjects list</param>
        /// <param name="deleteAllBeforeInsert">TRUE if you want to delete elements before insert. False otherwise</param>
        public static void Insert(IEnumerable<Subject> subjects, bool deleteAllBeforeInsert)
        {
            // A null list does nothing and opens no transaction.
            if (subjects != null)
            {
                SQLiteTransaction sqliteTrans = null;
                try
                {
                    // start transaction
                    sqliteTrans = SQLiteDBManager.SQLiteDatabase.Connection.BeginTransaction();

                    // The delete runs inside the same transaction as the inserts, so a failed
                    // insert also rolls back the delete.
                    if (deleteAllBeforeInsert)
                    {
                        SQLiteDBManager.SQLiteDatabase.ExecuteNonQuery("DELETE FROM SUBJECTS", sqliteTrans);
                    }

                    foreach (Subject subject in subjects)
                    {
                        String finalInsertStatement = SQLiteDBManager.DBUtils.EscapeCommand(insertStatement, subject.IdSubcomp, subject.IdSubject, subject.Surname, subject.Name);
                        // execute
                        SQLiteDBManager.SQLiteDatabase.ExecuteNonQuery(finalInsertStatement, sqliteTrans);
                    }
                    // Commits only after every subject has been written; until then no change is
                    // visible as final.
                    sqliteTrans.Commit();
                }
                catch (Exception ex)
                {
                    sqliteTrans.Rollback();
                    ExceptionManager.ManageClassException(ex);
                }
            }
        }

        public static void DeleteAll()
        {
            // Unlike Insert, this runs without an explicit transaction.
            try
            {
                // Create statement
                String deleteStatement = "DELETE FROM SUBJECTS";

                // Execute Query
                SQLiteDBManager.SQLiteDatabase.ExecuteNonQuery(deleteStatement);
            }
            catch (Exception ex)
            {
                ExceptionManager.ManageClassException(ex);
            }
        }

        /// <summary>
        /// Maps one row by column name; NULL columns become empty strings through DBNull.ToString.
        /// </summary>
        private static Subject GetOneFromReader(SQLiteDataReader reader)
        {
            Subject body = new Subject()
            {
                IdSubcomp = reader["IDSUBCOMP"].ToString(),
                IdSubject = reader["IDSUBJECT"].ToString(),
                Surname = reader["SURNAME"].ToString(),
                Name = reader["NAME"].ToString()
            };

            return body;
        }
    }
}
