/*
 * Stores entity attributions (which entity codes apply to a company, an employee and a reference
 * date) in a local SQLite table, and builds the searchable list of entities for the step a
 * transaction is on. CreateTable creates the table and its index and caches the insert template
 * that Insert uses inside one transaction. GetEntityListForCurrentTransactions assembles a SELECT
 * from several inputs: the transaction's company and employee, the current step's entity type, an
 * optional text filter and configuration settings. It then narrows the result through
 * GTL_ENTITY_RELATIONS, so that only entities related to earlier choices remain. CreateTable must
 * run before Insert.
 */
using System;
using System.Collections.Generic;
using SQLiteDBManager;
using IxmeTia.Interfaces.GTL.Classes;
using ZTConfiguration;
using ZTUtilities;

namespace IxmeTia.Interfaces.GTL.ClassDBWrappers
{
    public class GTLEntityAttributionDbWrapper
    {
        #region Constants

        private const string TABLE_NAME = "GTL_ENTITY_ATTRIBUTIONS";
        #endregion //Constants
        
        #region Static Methods


        public static void CreateTable()
        {
            List<SQLiteColumn> tableColumns = new List<SQLiteColumn>();

            //DATE_REF
            SQLiteColumn dateColumn = new SQLiteColumn("DATE_REF", SQLiteDBType.DateTime);
            // The primary key spans five columns: date, company, employee, entity type and entity
            // code.
            dateColumn.PrimaryKey = true;
            //IDCOMPANY
            SQLiteColumn idCompanyColumn = new SQLiteColumn("IDCOMPANY", SQLiteDBType.NVarChar, 6);
            idCompanyColumn.PrimaryKey = true;
            //IDEMPLOY
            SQLiteColumn idEmployColumn = new SQLiteColumn("IDEMPLOY", SQLiteDBType.NVarChar, 7);
            idEmployColumn.PrimaryKey = true;
            //TPENTITY
            SQLiteColumn tpEntityColumn = new SQLiteColumn("TPENTITY", SQLiteDBType.Integer);
            tpEntityColumn.PrimaryKey = true;
            //CODENTITY
            SQLiteColumn codEntityColumn = new SQLiteColumn("CODENTITY", SQLiteDBType.NVarChar, 20);
            codEntityColumn.PrimaryKey = true;
            //DSENTITY
            SQLiteColumn dsEntityColumn = new SQLiteColumn("DSENTITY", SQLiteDBType.NVarChar, 60);
            //BARCODE
            SQLiteColumn barcodeColumn = new SQLiteColumn("BARCODE", SQLiteDBType.NVarChar, 50);

            tableColumns.Add(dateColumn);
            tableColumns.Add(idCompanyColumn);
            tableColumns.Add(idEmployColumn);
            tableColumns.Add(tpEntityColumn);
            tableColumns.Add(codEntityColumn);
            tableColumns.Add(dsEntityColumn);
            tableColumns.Add(barcodeColumn);

            SQLiteTable dataTable = new SQLiteTable(TABLE_NAME);
            dataTable.CreateTable(tableColumns);

            // Adds an index on TPENTITY and CODENTITY, which the entity-list query filters on and
            // sorts by.
            dataTable.CreateIndex(new List<SQLiteColumn>() { tpEntityColumn, codEntityColumn }, false, "1");

            insertStatement = dataTable.GetInsertStatement();
        }

        public static void Insert(IEnumerable<GTLEntityAttribution> entityAttributions, bool deleteAllBeforeInsert)
        {
            if (entityAttributions == null)
                return;

            System.Data.SQLite.SQLiteTransaction transaction = null;

            try
            {
                transaction = SQLiteDatabase.Connection.BeginTransaction();

                if (deleteAllBeforeInsert)
                {
                    string deleteCmd = $"DELETE FROM {TABLE_NAME}";
                    SQLiteDatabase.ExecuteNonQuery(deleteCmd, transaction);
                }

                foreach (GTLEntityAttribution attr in entityAttributions)
                {
                    // The values are passed in the same order as the columns were added in
                    // CreateTable.
                    string insertCmd = DBUtils.EscapeCommand(insertStatement,
                                                             attr.Date,
                                                             attr.IdCompany,
                                                             attr.IdEmployee,
                                                             attr.TpEntity,
                                                             attr.Code,
                                                             attr.Description,
                                                             attr.Barcode);
                    SQLiteDatabase.ExecuteNonQuery(insertCmd, transaction);
                }

                transaction.Commit();
            }
            catch (Exception e)
            {
                // The null-conditional call covers the case where BeginTransaction failed and no
                // transaction exists.
                transaction?.Rollback();
                ExceptionManager.ManageClassException(e);
            }
        }

        private static GTLEntityAttribution GetOneFromReader(System.Data.SQLite.SQLiteDataReader reader)
        {
            GTLEntityAttribution entityAttribution = new GTLEntityAttribution()
            {
                Date  = DateTime.Parse(reader["DATE_REF"].ToString()),
                IdCompany = reader["IDCOMPANY"].ToString(),
                IdEmployee = reader["IDEMPLOY"].ToString(),
                TpEntity = int.Parse(reader["TPENTITY"].ToString()),
                Code = reader["CODENTITY"].ToString(),
                Description = reader["DSENTITY"].ToString(),
                Barcode = reader["BARCODE"].ToString()
            };

            return entityAttribution;
        }

        private static string EscapeSql(string value)
        {
            // Doubles single quotes so the value can sit inside a SQL string literal, turning
            // O'Brien into O''Brien. A null value stays null and interpolates as empty text. The
            // LIKE wildcards % and _ are left as they are, so they still act as wildcards in a
            // filter.
            return value?.Replace("'", "''");
        }

        public static List<GTLEntity> GetEntityListForCurrentTransactions(GTLTransaction transaction, DateTime date, string filter, out bool maxRowsOverflow)
        {
            // The flag stays false unless the limit check at the end runs, including when an
            // exception interrupts the query.
            maxRowsOverflow = false;
            List<GTLEntity> entities = new List<GTLEntity>();

            // The base condition relies on AND binding tighter than OR. A row matches when its
            // company is '000000' (any employee), when it is the transaction's company with
            // employee '0000000', or when both company and employee match exactly. Its DATE_REF
            // must also equal the given date to the second, and its TPENTITY must be the current
            // step's type. Any error is passed to ExceptionManager, and whatever was read so far
            // is returned.
            try
            {
                // Initializing basic query
                string query = $"SELECT DISTINCT CODENTITY, DSENTITY, BARCODE FROM GTL_ENTITY_ATTRIBUTIONS WHERE " +
                               $"(IDCOMPANY='000000' OR IDCOMPANY='{EscapeSql(transaction.IdCompany)}' AND IDEMPLOY='0000000' OR IDCOMPANY='{EscapeSql(transaction.IdCompany)}' AND IDEMPLOY='{EscapeSql(transaction.IdEmploy)}') " +
                               $"AND DATE_REF='{date:yyyy-MM-dd HH:mm:ss}' AND TPENTITY={transaction.CurrentStep.TpEntity}";

                // With an empty filter the text match is skipped entirely; otherwise the filter is
                // escaped once and reused in every LIKE.
                if (filter != string.Empty)
                {
                    string escapedFilter = EscapeSql(filter);

                    query += " AND (";

                    // The configured view mode chooses which columns the text is matched against;
                    // Description and any unlisted value match DSENTITY only.
                    GTLViewMode entityListViewMode = (GTLViewMode)Configuration.GetValueAsEnum(SectionDef.GTLTotem,
                                                                                               ParamDef.EntityListViewMode,
                                                                                               typeof(GTLViewMode));

                    switch (entityListViewMode)
                    {
                        case GTLViewMode.Code:
                            query += $"CODENTITY LIKE '%{escapedFilter}%'";
                            break;
                        case GTLViewMode.Both:
                            // For filter "ab" this appends CODENTITY LIKE '%ab%' OR DSENTITY LIKE
                            // '%ab%' inside the parentheses opened above.
                            query += $"CODENTITY LIKE '%{escapedFilter}%' OR DSENTITY LIKE '%{escapedFilter}%'";
                            break;
                        case GTLViewMode.Description:
                        default:
                            query += $"DSENTITY LIKE '%{escapedFilter}%'";
                            break;
                    }

                    // Adding barcode to filter
                    if (Configuration.GetValueAsBool(SectionDef.Totems, ParamDef.IsBarcodeModuleActive))
                    {
                        // The barcode match is ORed inside the same parentheses, so it widens the
                        // text match without weakening the company, date and type conditions.
                        query += $" OR BARCODE LIKE '%{escapedFilter}%'";
                    }

                    query += ")";
                }

                // Adding entity relation on non strict hierarchies..
                if (transaction.TpRelation == "3")
                {
                    // When TpRelation is "3", a single EXISTS clause is added. It requires a
                    // relation row keyed on the first completed step, with the immediately
                    // previous step as father and the candidate as child. For example, at
                    // CurrentStepIndex 2 the key is CompletedSteps[0] and the father is
                    // CompletedSteps[1]. At step 0 nothing is added.
                    if (transaction.CurrentStepIndex > 0)
                    {
                        GTLCompletedStep keyStep = transaction.CompletedSteps[0];
                        GTLCompletedStep parentStep = transaction.CompletedSteps[transaction.CurrentStepIndex - 1];

                        string relationsQuery = $" AND EXISTS (SELECT 1 FROM GTL_ENTITY_RELATIONS " +
                                                $"WHERE (IDCOMPANY='000000' OR IDCOMPANY='{EscapeSql(transaction.IdCompany)}') " +
                                                $"AND DATE_REF='{date:yyyy-MM-dd HH:mm:ss}' " +
                                                $"AND TPENTITY_KEY={keyStep.TpEntity} AND CODE_KEY='{EscapeSql(keyStep.CodEntity)}' " +
                                                $"AND TPENTITY_FATHER={parentStep.TpEntity} AND CODE_FATHER='{EscapeSql(parentStep.CodEntity)}' " +
                                                $"AND TPENTITY_CHILD={transaction.CurrentStep.TpEntity} AND CODE_CHILD=CODENTITY)";

                        query += relationsQuery;
                    }
                }
                else
                {
                    // Otherwise each completed step before the current one is checked with a
                    // separate count query. A step that has any relation to the current entity
                    // type adds its own EXISTS clause, so the candidate must be a child of every
                    // such step. Steps with no relations leave the list unrestricted.
                    for (int i = 0; i < transaction.CurrentStepIndex; i++)
                    {
                        GTLCompletedStep completedStep = transaction.CompletedSteps[i];

                        if(GTLEntityRelationDbWrapper.GetEntityRelationCountForCurrentStep(transaction.IdCompany,
                                                                                           completedStep.TpEntity,
                                                                                           completedStep.CodEntity,
                                                                                           transaction.CurrentStep.TpEntity) > 0)
                        {
                            string relationsQuery = $" AND EXISTS (SELECT 1 FROM GTL_ENTITY_RELATIONS " +
                                                    $"WHERE (IDCOMPANY='000000' OR IDCOMPANY='{EscapeSql(transaction.IdCompany)}') " +
                                                    $"AND DATE_REF='{date:yyyy-MM-dd HH:mm:ss}' " +
                                                    $"AND TPENTITY_FATHER={completedStep.TpEntity} AND CODE_FATHER='{EscapeSql(completedStep.CodEntity)}' " +
                                                    $"AND TPENTITY_CHILD={transaction.CurrentStep.TpEntity} AND CODE_CHILD=CODENTITY)";

                            query += relationsQuery;
                        }                    
                    }
                }            

                // Sorting by code gives a stable order, so the LIMIT below always cuts the same
                // rows.
                query += " ORDER BY CODENTITY";

                int maxRows = Configuration.GetValueAsInt(SectionDef.GTLTotem, ParamDef.MaxRecordsInOutput);

                // Asking for one row more than the maximum reveals that more rows exist without a
                // separate count. For example, with maxRows 50 the query uses LIMIT 51, and 51
                // rows back sets maxRowsOverflow; the returned list then holds all 51. A value of
                // zero or less means no limit.
                if (maxRows > 0)
                    query += $" LIMIT {maxRows + 1}";

                using (System.Data.SQLite.SQLiteDataReader reader = SQLiteDatabase.ExecuteReader(query))
                {
                    while (reader.Read())
                    {
                        // DISTINCT works over code, description and barcode together, so one code
                        // with different descriptions or barcodes yields one entry per
                        // combination.
                        GTLEntity entity = new GTLEntity(reader["CODENTITY"].ToString(), reader["DSENTITY"].ToString())
                        {
                            Barcode = reader["BARCODE"].ToString()
                        };                
                        entities.Add(entity);
                    }
                }

                maxRowsOverflow = maxRows > 0 && entities.Count > maxRows;
            }
            catch (Exception e)
            {
                ExceptionManager.ManageClassException(e);
            }

            return entities;
        }       

        #endregion
        
        #region Instance Variables

        /// <summary>
        /// This insert template is shared by all calls and stays empty until CreateTable fills it.
        /// </summary>
        private static string insertStatement = string.Empty;

        #endregion
    }
}
