/*
 * Stores GTL configuration entries in a SQLite table and reads them back, one entry per company
 * and entity type. CreateTable builds the table and caches the parameterised insert statement, so
 * it must run before Insert. Insert writes a batch in one transaction, optionally clearing the
 * table first. The read methods build a SELECT text, turn each row into a GTLConfiguration, and
 * fall back to rows with company id 000000 when the requested company has none.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using CommonUtilities;
using SQLiteDBManager;
using IxmeTia.Interfaces.GTL.Classes;
using ZTUtilities;

namespace IxmeTia.Interfaces.GTL.ClassDBWrappers
{
    public class GTLConfigurationDbWrapper
    {
        const string TABLE_NAME = "GTL_CONFIGURATION_ENTITIES";

        /// <summary>
        /// Filled only by CreateTable; until then Insert would escape values into an empty
        /// statement.
        /// </summary>
        static string insertStatement = string.Empty;

        public static void CreateTable()
        {
            var lSQLiteColumns = new List<SQLiteColumn>();

            // IDCOMPANY and TPENTITY together form the key, so one batch holding the same pair
            // twice fails and the whole batch is rolled back.
            var idCompanyColumn = new SQLiteColumn("IDCOMPANY", 6) { PrimaryKey = true };
            var tpEntityColumn = new SQLiteColumn("TPENTITY", SQLiteDBType.SmallInt) { PrimaryKey = true };
            var entityNameColumn = new SQLiteColumn("ENTITYNAME", 40);
            var flagEntityColumn = new SQLiteColumn("FLAGENTOBB", 1);
            var orderByColumn = new SQLiteColumn("ORDERBY", SQLiteDBType.SmallInt);
            var flagForcedColumn = new SQLiteColumn("FLAGFORZAT", SQLiteDBType.Boolean) { DefaultValue = false };
            var codeForcedColumn = new SQLiteColumn("CODEFORZAT", 20) { DefaultValue = string.Empty };

            lSQLiteColumns.Add(idCompanyColumn);
            lSQLiteColumns.Add(tpEntityColumn);
            lSQLiteColumns.Add(entityNameColumn);
            lSQLiteColumns.Add(flagEntityColumn);
            lSQLiteColumns.Add(orderByColumn);
            lSQLiteColumns.Add(flagForcedColumn);
            lSQLiteColumns.Add(codeForcedColumn);

            var table = new SQLiteTable(TABLE_NAME);
            table.CreateTable(lSQLiteColumns);

            // The cached column order must match the argument order passed to
            // DBUtils.EscapeCommand in Insert.
            insertStatement = table.GetInsertStatement();
        }


        public static void Insert(IEnumerable<GTLConfiguration> configurations, bool deleteAllBeforeInsert)
        {
            // A null sequence does nothing and opens no transaction.
            if (configurations != null)
            {
                SQLiteTransaction transaction = null;

                try
                {
                    transaction = SQLiteDatabase.Connection.BeginTransaction();

                    // Deleting inside the same transaction means a failed insert also restores the
                    // deleted rows.
                    if (deleteAllBeforeInsert)
                    {
                        SQLiteDatabase.ExecuteNonQuery("DELETE FROM " + TABLE_NAME, transaction);
                    }

                    foreach (var item in configurations)
                    {
                        // FlagEntity is stored as its enum name text, and a bool's GetHashCode
                        // gives 1 for true and 0 for false.
                        var sqlStatement = DBUtils.EscapeCommand(insertStatement, item.IdCompany, item.TpEntity, item.EntityName, item.FlagEntity.ToString(),
                                                                 item.OrderBy, item.FlagForced.GetHashCode(), item.CodeForced);
                        SQLiteDatabase.ExecuteNonQuery(sqlStatement, transaction);
                    }

                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    // The null check covers a failure in BeginTransaction itself, before any
                    // transaction exists.
                    if (transaction != null)
                        transaction.Rollback();
                    ExceptionManager.ManageClassException(ex);
                }
            }
        }

        public static IEnumerable<GTLConfiguration> GetAllBy(string filter)
        {
            var retValue = new List<GTLConfiguration>();

            // An empty filter selects every row; any other filter is used as raw SQL after WHERE.
            string sWhere = filter == string.Empty ? string.Empty : " WHERE " + filter;

            string statement = "SELECT * FROM " + TABLE_NAME + sWhere;

            using (SQLiteDataReader reader = SQLiteDatabase.ExecuteReader(statement))
            {
                while (reader.Read())
                {
                    var configuration = GetOneFromReader(reader);

                    retValue.Add(configuration);
                }
            }

            return retValue;
        }

        public static IEnumerable<GTLConfiguration> GetAllByIdCompany(string idCompany)
        {
            var retValue = GetAllBy(string.Format("IDCOMPANY = '{0}'", EscapeValue(idCompany)));

            // The fallback runs only when the company has no rows at all, so the two sets are
            // never merged.
            if (retValue.ToList().Count == 0)
            {
                retValue = GetAllBy(string.Format("IDCOMPANY = '{0}'", "000000"));
            }

            return retValue;
        }

        public static bool ExistsGTLConfiguratons(string idCompany)
        {
            try
            {
                // Counts rows for the company or for 000000, so it agrees with the fallback in
                // GetAllByIdCompany.
                string sQuery = string.Format("SELECT COUNT(*) FROM GTL_CONFIGURATION_ENTITIES WHERE IDCOMPANY='{0}' OR IDCOMPANY='000000'", EscapeValue(idCompany));

                object retValue = SQLiteDatabase.ExecuteScalar(sQuery);

                return int.Parse(retValue.ToString()) > 0;
            }
            catch (Exception)
            {
                // Any failure, including a non-numeric result, reports no configurations.
                return false;
            }
        }


        private static string EscapeValue(string value)
        {
            // Doubling quotes keeps the value inside its quoted literal, e.g. a'b becomes a''b;
            // null becomes an empty string.
            return (value ?? string.Empty).Replace("'", "''");
        }

        private static GTLConfiguration GetOneFromReader(SQLiteDataReader reader)
        {
            // Columns are read by name, and TPENTITY, ORDERBY and FLAGFORZAT are parsed from their
            // text, so a value that does not parse throws.
            return new GTLConfiguration
            {
                IdCompany = reader["IDCOMPANY"].ToString(),
                TpEntity = int.Parse(reader["TPENTITY"].ToString()),
                EntityName = reader["ENTITYNAME"].ToString(),
                FlagEntity = (FlagEntity)EnumHelper.GetEnumFromString(typeof(FlagEntity), reader["FLAGENTOBB"].ToString()),
                OrderBy = int.Parse(reader["ORDERBY"].ToString()),
                FlagForced = bool.Parse(reader["FLAGFORZAT"].ToString()),
                CodeForced = reader["CODEFORZAT"].ToString()
            };
        }
    }
}
