/*
 * Keeps the list of allowed operations in a local SQLite table and reads it back. CreateTable
 * defines the three columns, creates the table and caches its insert template in the static
 * insertStatement. Insert fills that template once per operation inside a single transaction.
 * GetAllBy reads rows sorted by ORDERBY and maps each one through GetOneFromReader. CreateTable
 * has to run in the process before Insert, because insertStatement starts as an empty string.
 */
using SQLiteDBManager;
using System;
using System.Collections.Generic;
using System.Linq;
using IxmeTia.Interfaces.GTL.Classes;
using ZTUtilities;

namespace IxmeTia.Interfaces.GTL.ClassDBWrappers
{
    public class GTLAllowedOperationDbWrapper
    {
        #region Constants

        private const string TABLE_NAME = "GTL_CONFIGURATION_OPERATIONS";
        #endregion //Constants

        #region Static Methods


        public static void CreateTable()
        {
            List<SQLiteColumn> tableColumns = new List<SQLiteColumn>();

            //CODOPERATION
            SQLiteColumn opCodeColumn = new SQLiteColumn("CODOPERATION", SQLiteDBType.NChar, 1);
            // CODOPERATION alone is the primary key and is one character wide.
            opCodeColumn.PrimaryKey = true;
            //DSOPERATION
            SQLiteColumn opDescriptionColumn = new SQLiteColumn("DSOPERATION", SQLiteDBType.NVarChar, 50);
            //ORDERBY
            SQLiteColumn orderByColumn = new SQLiteColumn("ORDERBY", SQLiteDBType.Integer);
            
            tableColumns.Add(opCodeColumn);
            tableColumns.Add(opDescriptionColumn);
            tableColumns.Add(orderByColumn);

            SQLiteTable dataTable = new SQLiteTable(TABLE_NAME);
            dataTable.CreateTable(tableColumns);

            // Insert fills this cached template, so it only works after this method has run.
            insertStatement = dataTable.GetInsertStatement();
        }

        public static void Insert(IEnumerable<GTLAllowedOperation> allowedOperations, bool deleteAllBeforeInsert)
        {
            if (allowedOperations == null)
                return;

            System.Data.SQLite.SQLiteTransaction transaction = null;

            try
            {
                // Deleting and inserting share one transaction, so the table ends up either fully
                // replaced or unchanged.
                transaction = SQLiteDatabase.Connection.BeginTransaction();

                if (deleteAllBeforeInsert)
                {
                    string deleteCmd = $"DELETE FROM {TABLE_NAME}";
                    SQLiteDatabase.ExecuteNonQuery(deleteCmd, transaction);
                }

                foreach (GTLAllowedOperation op in allowedOperations)
                {
                    // The values follow the column order used in CreateTable: code, description,
                    // order.
                    string insertCmd = DBUtils.EscapeCommand(insertStatement,
                                                             op.OperationCode,
                                                             op.OperationDescription,
                                                             op.OrderBy);
                    SQLiteDatabase.ExecuteNonQuery(insertCmd, transaction);
                }

                transaction.Commit();
            }
            catch (Exception e)
            {
                // The transaction is still null when BeginTransaction itself threw, so there is
                // nothing to roll back.
                if (transaction != null)
                    transaction.Rollback();
                ExceptionManager.ManageClassException(e);
            }
        }

        public static List<GTLAllowedOperation> GetAllBy(string filter)
        {
            List<GTLAllowedOperation> allowedOpList = new List<GTLAllowedOperation>();
            // The filter is raw SQL condition text placed after WHERE, and an empty filter returns
            // every row; for example "CODOPERATION='A'" produces SELECT * FROM
            // GTL_CONFIGURATION_OPERATIONS WHERE CODOPERATION='A' ORDER BY ORDERBY.
            string where = filter == string.Empty ? string.Empty : " WHERE " + filter;
            string query = $"SELECT * FROM {TABLE_NAME}{where} ORDER BY ORDERBY";
            // There is no try/catch here, unlike Insert, so query errors reach the caller; the
            // using block still disposes the reader.
            using (System.Data.SQLite.SQLiteDataReader reader = SQLiteDatabase.ExecuteReader(query))
            {
                while (reader.Read())
                {
                    GTLAllowedOperation op = GetOneFromReader(reader);
                    allowedOpList.Add(op);
                }
            }

            return allowedOpList;
        }

        /// <summary>
        /// Reads ORDERBY back as text and parses it with int.Parse, which throws if the stored
        /// value is empty or not numeric.
        /// </summary>
        private static GTLAllowedOperation GetOneFromReader(System.Data.SQLite.SQLiteDataReader reader)
        {
            GTLAllowedOperation allowedOperationResult = new GTLAllowedOperation()
            {
                OperationCode = reader["CODOPERATION"].ToString(),
                OperationDescription = reader["DSOPERATION"].ToString(),
                OrderBy = int.Parse(reader["ORDERBY"].ToString())
            };

            return allowedOperationResult;
        }

        #endregion

        #region Instance Variables

        /// <summary>
        /// This insert template is shared by every call and stays empty until CreateTable fills it.
        /// </summary>
        private static string insertStatement = string.Empty;

        #endregion
    }
}
