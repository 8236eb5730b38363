/*
 * Keeps employee records in a SQLite table named EMPLOYEES, keyed by subcompany, subject and web
 * app, each row carrying a validity start and end date. CreateTable must run before Insert,
 * because it builds the table and caches the insert statement that Insert fills with each
 * employee's values through DBUtils.EscapeCommand. Insert writes a whole batch inside one
 * transaction and can first clear every row for the web app. The two lookups build their SQL text
 * directly, doubling quotes through EscapeLiteral. Insert and DeleteAll hand failures to
 * ExceptionManager, while the lookups have no handler, so their exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using ZTTransactions.Classes;
using SQLiteDBManager;
using ZTUtilities;
using ZTUtilities.Logging;
using ZTUtilities.VersioningControl;

namespace IxmeTia.Interfaces.TandA.ClassDBWrappers
{
    public class EmployeesDbWrapper
    {
        private const string TABLE_NAME = "EMPLOYEES";

        /// <summary>
        /// Empty until CreateTable runs; because it is static, CreateTable has to be called once in
        /// the process before any Insert.
        /// </summary>
        private static string insertStatement = String.Empty;

        public static void CreateTable()
        {
            List<SQLiteColumn> columns = new List<SQLiteColumn>();
            SQLiteColumn idSubcomp = new SQLiteColumn("IDSUBCOMP", 6);
            idSubcomp.PrimaryKey = true;
            SQLiteColumn idSubject = new SQLiteColumn("IDSUBJECT", 16);
            idSubject.PrimaryKey = true;
            SQLiteColumn webApp = new SQLiteColumn("WEBAPP", 3);
            webApp.PrimaryKey = true;
            SQLiteColumn idCompany = new SQLiteColumn("IDCOMPANY", 6);
            SQLiteColumn idEmploy = new SQLiteColumn("IDEMPLOY", 7);
            SQLiteColumn dateAssumption = new SQLiteColumn("DTSTARTVL", SQLiteDBType.DateTime);
            SQLiteColumn dateLayOff = new SQLiteColumn("DTENDVL", SQLiteDBType.DateTime);
            columns.Add(idSubcomp);
            columns.Add(idSubject);
            columns.Add(webApp);
            columns.Add(idCompany);
            columns.Add(idEmploy);
            columns.Add(dateAssumption);
            columns.Add(dateLayOff);

            SQLiteTable table = new SQLiteTable(TABLE_NAME);
            table.CreateTable(columns);
            // With the Replace conflict clause, inserting a row whose IDSUBCOMP, IDSUBJECT and
            // WEBAPP match an existing row overwrites that row instead of failing.
            insertStatement = table.GetInsertStatement(OptionalConflictClause.Replace);
        }

        /// <summary>
        /// Performs a massive insert (or replacement) of the specified employees
        /// </summary>
        /// <param name="employees">The employees to insert</param>
        /// <param name="webAppRef">To specify witch insert to delete before each insert</param>
        /// <param name="deleteAllByWebAppBeforeInsert">To optimize deleting all by webApp and insert it after</param>
        internal static void Insert(IEnumerable<global::ZTTransactions.Classes.Employee> employees, WebApp webAppRef, bool deleteAllByWebAppBeforeInsert)
        {
            // A null sequence does nothing; an empty one still opens and commits a transaction and
            // still runs the delete when requested.
            if (employees != null)
            {
                SQLiteTransaction tran = null;

                try
                {
                    tran = SQLiteDatabase.Connection.BeginTransaction();

                    // Because the delete runs inside the same transaction, rows missing from the
                    // new batch disappear, and a later failure rolls the delete back too.
                    if (deleteAllByWebAppBeforeInsert)
                    {
                        SQLiteDatabase.ExecuteNonQuery("DELETE FROM " + TABLE_NAME + " WHERE WEBAPP='" + webAppRef.ToString() + "'", tran);
                    }

                    foreach (global::ZTTransactions.Classes.Employee currentEmployee in employees)
                    {
                        // Argument order must match the column order declared in CreateTable; the
                        // WEBAPP value comes from webAppRef, not from the employee.
                        string stmt = DBUtils.EscapeCommand(EmployeesDbWrapper.insertStatement, currentEmployee.IdSubcomp, currentEmployee.IdSubject, webAppRef.ToString(), currentEmployee.IdCompany, currentEmployee.IdEmploy, currentEmployee.DateAssumption, currentEmployee.DateLayOff);
                        SQLiteDatabase.ExecuteNonQuery(stmt, tran);
                    }

                    tran.Commit();
                }
                catch (Exception ex)
                {
                    // tran is null only when BeginTransaction itself failed; in every case the
                    // exception is passed to ExceptionManager instead of propagating directly.
                    if (tran != null)
                        tran.Rollback();
                    ExceptionManager.ManageClassException(ex);
                }
            }
        }

        /// <summary>
        /// Removes every row for every web app, outside any transaction.
        /// </summary>
        public static void DeleteAll()
        {
            try
            {
                string stmt = "DELETE FROM " + TABLE_NAME;
                SQLiteDatabase.ExecuteNonQuery(stmt);
            }
            catch (Exception ex)
            {
                ExceptionManager.ManageClassException(ex);
            }
        }

        public static Employee GetOneEmployeeByIdSubcompIdSubject(string idSubcomp, string idSubject)
        {
            // WEBAPP is not part of the filter, so when the subject is stored under several web
            // apps, LIMIT 1 returns one of them in no defined order.
            string stmt = String.Format("SELECT * FROM {0} WHERE IDSUBCOMP='{1}' AND IDSUBJECT='{2}' LIMIT 1", TABLE_NAME, EscapeLiteral(idSubcomp), EscapeLiteral(idSubject));

            using (SQLiteDataReader reader = SQLiteDatabase.ExecuteReader(stmt))
            {
                if (reader.Read()) { return GetOneFromReader(reader); }
            }

            return null;
        }

        internal static bool EmployeeExistsForWebApp(DateTime date, Employee employee, WebApp webAppRef)
        {
            if (employee == null) { return false; }

            // The date is written as yyyy-MM-dd HH:mm:ss text, so BETWEEN compares it with the
            // stored DTSTARTVL and DTENDVL values as SQLite values, inclusive at both ends.
            string stmt = String.Format("SELECT COUNT(*) FROM {0} WHERE IDCOMPANY='{1}' AND IDEMPLOY='{2}' AND WEBAPP='{3}' AND '{4:yyyy-MM-dd HH:mm:ss}' BETWEEN DTSTARTVL AND DTENDVL", TABLE_NAME, EscapeLiteral(employee.IdCompany), EscapeLiteral(employee.IdEmploy), webAppRef.ToString(), date);

            object retValue = SQLiteDatabase.ExecuteScalar(stmt);

            // COUNT(*) yields a number, which is converted through its string form; any count
            // above zero means the employee is valid for that web app on that date.
            return int.Parse(retValue.ToString()) > 0;
        }

        private static string EscapeLiteral(string value)
        {
            // Doubles single quotes so that ab'c becomes ab''c inside the quoted SQL literal; null
            // stays null, and String.Format then writes it as empty text.
            return value == null ? null : value.Replace("'", "''");
        }

        private static Employee GetOneFromReader(SQLiteDataReader reader)
        {
            // WEBAPP is not read, so the returned Employee carries no web app; the dates are
            // parsed from their text form, and DateTime.Parse throws if a stored value does not
            // parse.
            Employee employee = new Employee()
            {
                IdSubcomp = reader["IDSUBCOMP"].ToString(),
                IdSubject = reader["IDSUBJECT"].ToString(),
                IdCompany = reader["IDCOMPANY"].ToString(),
                IdEmploy = reader["IDEMPLOY"].ToString(),
                DateAssumption = DateTime.Parse(reader["DTSTARTVL"].ToString()),
                DateLayOff = DateTime.Parse(reader["DTENDVL"].ToString())
            };

            return employee;
        }
    }
}
