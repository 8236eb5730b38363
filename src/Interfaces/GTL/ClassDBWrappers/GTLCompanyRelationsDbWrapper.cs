/*
 * Stores company-to-relation-type pairs in one SQLite table keyed by company id, and reads them
 * back. CreateTable must run first: it builds the table with IDCOMPANY as primary key plus
 * TPRELATION, and caches the insert statement that Insert fills in for each row. Insert writes a
 * batch in one transaction, can empty the table first, and rolls back on error. GetAllBy reads
 * rows with an optional raw WHERE filter, and GetTpRelationByIdCompany uses it to find a company's
 * relation type, falling back to id "000000".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SQLiteDBManager;
using ZTUtilities;
using ZTConfiguration;
using ZTTransactions;
using IxmeTia.Interfaces.GTL.Classes;
using System.Data.SQLite;

namespace IxmeTia.Interfaces.GTL.ClassDBWrappers
{
    //Base table
    public class GTLCompanyRelationsDbWrapper
    {
        private const string TABLE_NAME = "GTL_CONFIGURATION_RELATIONS";

        /// <summary>
        /// Stays empty until CreateTable runs, and Insert builds every row from it.
        /// </summary>
        private static string insertStatement = string.Empty;
        public static void CreateTable()
        {

            List<SQLiteColumn> columns = new List<SQLiteColumn>();

            SQLiteColumn columnIdCompany = new SQLiteColumn("IDCOMPANY", SQLiteDBType.String);
            columnIdCompany.PrimaryKey = true;
            SQLiteColumn columnTpRelation = new SQLiteColumn("TPRELATION", SQLiteDBType.Char);

            columns.Add(columnIdCompany);
            columns.Add(columnTpRelation);

            SQLiteTable table = new SQLiteTable(TABLE_NAME);

            table.CreateTable(columns);

            insertStatement = table.GetInsertStatement();
        }

        public static void Insert(IEnumerable<GTLCompanyTpRelation> companyRelations, bool deleteAllBeforeInsert)
        {
            // A null collection does nothing. An empty one still commits, and with
            // deleteAllBeforeInsert set that empties the table.
            if (companyRelations != null)
            {
                SQLiteTransaction transaction = null;

                try
                {
                    transaction = SQLiteDatabase.Connection.BeginTransaction();

                    // The delete runs in the same transaction, so a failed insert also restores
                    // the deleted rows.
                    if (deleteAllBeforeInsert)
                    {
                        SQLiteDatabase.ExecuteNonQuery("DELETE FROM " + TABLE_NAME, transaction);
                    }

                    foreach (GTLCompanyTpRelation rel in companyRelations)
                    {
                        string constructedSqlStatement = DBUtils.EscapeCommand(insertStatement, rel.IdCompany, rel.TpRelation);
                        SQLiteDatabase.ExecuteNonQuery(constructedSqlStatement, transaction);
                    }

                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    // The error is passed to ExceptionManager only after the rollback.
                    if (transaction != null)
                        transaction.Rollback();
                    ExceptionManager.ManageClassException(ex);
                }
            }
        }

        public static IEnumerable<GTLCompanyTpRelation> GetAllBy(string filter)
        {
            List<GTLCompanyTpRelation> companyRelations = new List<GTLCompanyTpRelation>();

            // The filter is added as raw SQL. For example, "IDCOMPANY = '12'" gives "SELECT * FROM
            // GTL_CONFIGURATION_RELATIONS WHERE IDCOMPANY = '12'". An empty filter selects every
            // row.
            string whereCondition = filter == string.Empty?string.Empty:" WHERE " + filter;

            string sqlCommandText = "SELECT * FROM " + TABLE_NAME + whereCondition;

            using (SQLiteDataReader reader = SQLiteDatabase.ExecuteReader(sqlCommandText))
            {
                while (reader.Read())
                {
                    GTLCompanyTpRelation rel = GetOneFromReader(reader);
                    companyRelations.Add(rel);
                }
            }

            return companyRelations;
        }
        

        public static string GetTpRelationByIdCompany(string idCompany)
        {
            //Get config by id, if not found, try to get with id 000000
            List<GTLCompanyTpRelation> allrelations = GetAllBy(string.Empty).ToList();

            GTLCompanyTpRelation rel;

            // The whole table is loaded and searched in memory, and the primary key allows at most
            // one exact match.
            rel = allrelations.Find(relation => relation.IdCompany == idCompany);

            if (rel != null)
            {
                return rel.TpRelation;
            }

            // For example, id "123" with no row of its own gets the relation stored for "000000".
            // If neither row exists, the result is an empty string.
            rel = allrelations.Find(relation => relation.IdCompany == "000000");

            if (rel != null)
            {
                return rel.TpRelation;
            }

            return string.Empty;
        }


        private static GTLCompanyTpRelation GetOneFromReader(SQLiteDataReader reader)
        {
            GTLCompanyTpRelation rel = new GTLCompanyTpRelation();
            // Values are converted with ToString, so a database NULL comes back as an empty
            // string.
            rel.IdCompany = reader["IDCOMPANY"].ToString();
            rel.TpRelation = reader["TPRELATION"].ToString();
            return rel;
        }
    }
}
