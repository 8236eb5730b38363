/*
 * Keeps the GTL_ENTITY_RELATIONS SQLite table, where each row links a father entity, a key entity
 * and a child entity, each given as a type number and a code, for a company. CreateTable defines
 * the table and its index and caches the insert statement that Insert relies on, so it has to run
 * first. Insert writes a batch inside one transaction, and GetEntityRelationCountForCurrentStep
 * counts child rows of a given type under a father. Errors are passed to
 * ExceptionManager.ManageClassException instead of being thrown directly by these methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;

using SQLiteDBManager;
using ZTUtilities;
using IxmeTia.Interfaces.GTL.Classes;

namespace IxmeTia.Interfaces.GTL.ClassDBWrappers {
    public class GTLEntityRelationDbWrapper {
        /// <summary>
        /// Empty until CreateTable fills it with the generated insert statement.
        /// </summary>
        private static string insertStatement = string.Empty;
        private const string TABLE_NAME = "GTL_ENTITY_RELATIONS";
                
        public static void CreateTable() {
            // Crea la tabella
            List<SQLiteColumn> columnList = new List<SQLiteColumn>();
            
            SQLiteColumn idCompany = new SQLiteColumn("IDCOMPANY", 6);
            idCompany.PrimaryKey = true;
            columnList.Add(idCompany);

            SQLiteColumn tpEntityFather = new SQLiteColumn("TPENTITY_FATHER", SQLiteDBType.NUMERIC);
            tpEntityFather.PrimaryKey = true;
            columnList.Add(tpEntityFather);

            SQLiteColumn codeFather = new SQLiteColumn("CODE_FATHER", 20);
            codeFather.PrimaryKey = true;
            columnList.Add(codeFather);           

            SQLiteColumn tpEntityKey = new SQLiteColumn("TPENTITY_KEY", SQLiteDBType.NUMERIC);
            tpEntityKey.PrimaryKey = true;
            columnList.Add(tpEntityKey);

            SQLiteColumn codeKey = new SQLiteColumn("CODE_KEY", 20);
            codeKey.PrimaryKey = true;
            columnList.Add(codeKey);           

            SQLiteColumn tpEntityChild = new SQLiteColumn("TPENTITY_CHILD", SQLiteDBType.NUMERIC);
            tpEntityChild.PrimaryKey = true;
            columnList.Add(tpEntityChild);

            SQLiteColumn codeChild = new SQLiteColumn("CODE_CHILD", 20);
            codeChild.PrimaryKey = true;
            columnList.Add(codeChild);           

            SQLiteTable table = new SQLiteTable(TABLE_NAME);
            table.CreateTable(columnList);
            // The index covers the company, father and child columns but not TPENTITY_KEY or
            // CODE_KEY; its leading four columns are the ones filtered by
            // GetEntityRelationCountForCurrentStep.
            table.CreateIndex(new List<SQLiteColumn>() { idCompany, tpEntityFather, codeFather, tpEntityChild, codeChild }.ToList(), false, "1");
            // Insert fills this statement with values in the same order the columns were added
            // above, so the two lists must change together.
            insertStatement = table.GetInsertStatement();
        }

        public static void Insert(IEnumerable<GTLEntityRelation> entityRelations, bool deleteAllBeforeInsert) {
            // A null sequence does nothing, and no transaction is opened.
            if(entityRelations != null) {
                SQLiteTransaction transaction = null;
                try {
                    transaction = SQLiteDatabase.Connection.BeginTransaction();
                    if(deleteAllBeforeInsert)
                        SQLiteDatabase.ExecuteNonQuery("DELETE FROM GTL_ENTITY_RELATIONS", transaction);

                    foreach(GTLEntityRelation entityRelation in entityRelations) {
                        string sqlCmd = DBUtils.EscapeCommand(insertStatement,
                            entityRelation.IdCompany,
                            entityRelation.TpEntityFather,
                            entityRelation.CodeFather,
                            entityRelation.TpEntityKey,
                            entityRelation.CodeKey,
                            entityRelation.TpEntityChild,
                            entityRelation.CodeChild
                        );
                        SQLiteDatabase.ExecuteNonQuery(sqlCmd, transaction);
                    }
                    transaction.Commit();
                }
                catch(Exception ex) {
                    // transaction is still null if BeginTransaction itself threw.
                    if (transaction != null)
                        transaction.Rollback();
                    ExceptionManager.ManageClassException(ex);
                }
            }
        }

        public static int GetEntityRelationCountForCurrentStep(string employIdCompany, int tpEntityFather, string codEntityFather, int currentTpEntity) {            
            try {
                // Single quotes are doubled so codes containing an apostrophe stay inside the SQL
                // literal; a null argument stays null and string.Format writes it as an empty
                // string, giving IDCOMPANY=''.
                string safeIdCompany = employIdCompany == null ? null : employIdCompany.Replace("'", "''");
                string safeCodEntityFather = codEntityFather == null ? null : codEntityFather.Replace("'", "''");
                // Rows stored under company "000000" are counted together with the employee's
                // company. Example: company "A1", father type 2, father code "X" and current type
                // 3 give (IDCOMPANY='000000' OR IDCOMPANY='A1') AND TPENTITY_FATHER=2 AND
                // CODE_FATHER='X' AND TPENTITY_CHILD=3.
                string sql = string.Format("SELECT COUNT(*) FROM GTL_ENTITY_RELATIONS WHERE (IDCOMPANY='{0}' OR IDCOMPANY='{1}') AND " +
                                                "TPENTITY_FATHER={2} AND CODE_FATHER='{3}' AND TPENTITY_CHILD={4}", "000000", safeIdCompany, tpEntityFather, safeCodEntityFather, currentTpEntity);
                object count = SQLiteDBManager.SQLiteDatabase.ExecuteScalar(sql);
                return int.Parse(count.ToString());                
            }
            catch(Exception e) {
                ExceptionManager.ManageClassException(e);
                // Any error, including a failed parse of the scalar, yields 0, the same value as
                // when nothing matches.
                return 0;
            }
        }

        /// <summary>
        /// Rebuilds a relation from one row, converting the three type columns to int through their
        /// string form.
        /// </summary>
        private static GTLEntityRelation GetOneFromReader(SQLiteDataReader reader) {            
            return new GTLEntityRelation {
                IdCompany = reader["IDCOMPANY"].ToString(),
                TpEntityFather = int.Parse(reader["TPENTITY_FATHER"].ToString()),
                CodeFather = reader["CODE_FATHER"].ToString(),
                TpEntityKey = int.Parse(reader["TPENTITY_KEY"].ToString()),
                CodeKey = reader["CODE_KEY"].ToString(),
                TpEntityChild = int.Parse(reader["TPENTITY_CHILD"].ToString()),
                CodeChild = reader["CODE_CHILD"].ToString()
            };
        }
    }
}
