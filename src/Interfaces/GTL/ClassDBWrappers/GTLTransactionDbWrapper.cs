/*
 * Stores GTL work transactions in the local SQLite table GTL_TRANSACTIONS, one table row per
 * transaction row, and reads them back grouped into GTLTransaction objects. CreateTable must run
 * first in the process, since it builds the schema and caches the insert statement that Insert
 * uses. SENT tracks delivery: Insert writes 0, UpdateAsSent replaces it with a given type and sets
 * TSSENT, GetCountNotSent counts the zeros, and DeleteOlderThanDays purges only rows above 0.
 * Reads either group rows by company, employee and timestamp, or fetch the latest transaction with
 * entity descriptions joined from GTL_ENTITY_ATTRIBUTIONS.
 */
using System;
using System.Collections.Generic;
using SQLiteDBManager;
using System.Windows.Forms;
using IxmeTia.Interfaces.GTL.Classes;
using ZTUtilities.Logging;
using ZTConfiguration;

namespace IxmeTia.Interfaces.GTL.ClassDBWrappers
{
    public class GTLTransactionDbWrapper
    {
        private const string TABLE_NAME = "GTL_TRANSACTIONS";
        /// <summary>
        /// Empty until CreateTable runs; Insert builds its SQL from it, so CreateTable must be
        /// called before any insert.
        /// </summary>
        private static string insertStatement = string.Empty;

        public static void CreateTable()
        {
            var dbFields = new List<SQLiteColumn>();

            // IDTRANSACTION is an autoincrementing primary key, so Insert reads it back after the
            // insert instead of supplying it.
            var fieldIdTransaction = new SQLiteColumn("IDTRANSACTION", SQLiteDBType.DBInteger);
            fieldIdTransaction.AutoIncrement = true;
            fieldIdTransaction.PrimaryKey = true;

            var fieldSent = new SQLiteColumn("SENT", SQLiteDBType.DBText);

            var fieldIdCompany = new SQLiteColumn("IDCOMPANY", SQLiteDBType.DBVarchar);

            var fieldIdEmploy = new SQLiteColumn("IDEMPLOY", SQLiteDBType.DBVarchar);

            var fieldTsTransaction = new SQLiteColumn("TSTRANSACTION", SQLiteDBType.DBVarchar);
            var fieldTpMode = new SQLiteColumn("TPMODE", SQLiteDBType.DBVarchar);
            var fieldOperation = new SQLiteColumn("OPERATION", SQLiteDBType.DBVarchar);
            var fieldQtWorked = new SQLiteColumn("QTWORKED", SQLiteDBType.DBFloat);
            var fieldQtDiscarded = new SQLiteColumn("QTDISCARDED", SQLiteDBType.DBFloat);

            // The ten code columns hold entity codes only; descriptions are looked up in
            // GTL_ENTITY_ATTRIBUTIONS when reading, with TPCODCOM as entity 1 through IDCLIENT as
            // 10.
            var fieldCodCom = new SQLiteColumn("TPCODCOM", SQLiteDBType.DBVarString);
            var fieldCodAtti = new SQLiteColumn("TPCODATTI", SQLiteDBType.DBVarString);
            var fieldCodCdc = new SQLiteColumn("TPCODCDC", SQLiteDBType.DBVarString);
            var fieldCodRep = new SQLiteColumn("TPCODREP", SQLiteDBType.DBVarString);
            var fieldCodFil = new SQLiteColumn("TPCODFIL", SQLiteDBType.DBVarString);
            var fieldCodTeam = new SQLiteColumn("TPCODTEAM", SQLiteDBType.DBVarString);
            var fieldArtico = new SQLiteColumn("TPARTICO", SQLiteDBType.DBVarString);
            var fieldCod_K4 = new SQLiteColumn("TPCOD_K4", SQLiteDBType.DBVarString);
            var fieldCod_K5 = new SQLiteColumn("TPCOD_K5", SQLiteDBType.DBVarString);
            var fieldIdClient = new SQLiteColumn("IDCLIENT", SQLiteDBType.DBVarString);
                        
            var fieldTsSent = new SQLiteColumn("TSSENT", SQLiteDBType.DBVarchar);
            
            dbFields.Add(fieldIdTransaction);
            dbFields.Add(fieldSent);
            dbFields.Add(fieldIdCompany);
            dbFields.Add(fieldIdEmploy);
            dbFields.Add(fieldTsTransaction);
            dbFields.Add(fieldTpMode);
            dbFields.Add(fieldOperation);

            dbFields.Add(fieldQtWorked);
            dbFields.Add(fieldQtDiscarded);

            dbFields.Add(fieldCodCom);
            dbFields.Add(fieldCodAtti);
            dbFields.Add(fieldCodCdc);
            dbFields.Add(fieldCodRep);
            dbFields.Add(fieldCodFil);
            dbFields.Add(fieldCodTeam);
            dbFields.Add(fieldArtico);
            dbFields.Add(fieldCod_K4);
            dbFields.Add(fieldCod_K5);
            dbFields.Add(fieldIdClient);

            dbFields.Add(fieldTsSent);

            var table = new SQLiteTable(TABLE_NAME);
            table.CreateTable(dbFields);

            // This index on company, employee and timestamp matches the grouping key and the
            // MAX(TSTRANSACTION) lookup in GetLastByIdCompanyIdEmploy.
            table.CreateIndex(new SQLiteColumn[] { fieldIdCompany, fieldIdEmploy, fieldTsTransaction }, false, "1");

            insertStatement = table.GetInsertStatement();
        }
            
        /// <summary>
        /// Inserts one row for currentRow, while tran supplies the header fields shared by all rows
        /// of a transaction, so a multi-row transaction takes one call per row with the same tran.
        /// Returns the new IDTRANSACTION.
        /// </summary>
        public static long Insert(GTLTransaction tran, GTLTransactionRow currentRow)
        {
            var values = new List<object>();
            // Values follow the column order from SENT onward: SENT=0 (not sent), company,
            // employee, timestamp, TPMODE from CombinedString, OPERATION from Type, the two
            // quantities, the codes ordered by entity type for TPCODCOM to IDCLIENT, and null for
            // TSSENT.
            values.Add(0);
            values.Add(tran.IdCompany);
            values.Add(tran.IdEmploy);
            values.Add(tran.ConfirmationTimeStamp);
            values.Add(tran.CombinedString);
            values.Add(tran.Type);
            values.Add(currentRow.QtWorked);
            values.Add(currentRow.QtDiscarded);
            values.AddRange(currentRow.GetSelectedCodesEntityOrderedByTpEntity().ConvertAll<object>(ent      => ent));
            
            values.Add(null);
            
            var sqlCommand = DBUtils.EscapeCommand(insertStatement, values.ToArray());
            SQLiteDatabase.ExecuteNonQuery(sqlCommand);
            
            // Execute query again to catch IndentityID (don't need to use lock because is has just inserted and must be the bigger number)
            var query = "SELECT last_insert_rowid()";
            // last_insert_rowid() is per connection in SQLite, giving the rowid of the most recent
            // insert on the same connection.
            var currentIdentityValue = SQLiteDatabase.ExecuteScalar(query);
            
            return long.Parse(currentIdentityValue.ToString());
        }

        public static void UpdateAsSent(long transactionId, int type, DateTime timeStamp)
        {
            // SENT takes the given type rather than a fixed flag, so passing 0 leaves the row
            // counted as not sent, and DeleteOlderThanDays removes only rows whose SENT is above
            // 0. TSSENT is stored as text in yyyy-MM-dd HH:mm:ss.
            SQLiteDatabase.ExecuteNonQuery(String.Format("UPDATE GTL_TRANSACTIONS SET SENT={1}, TSSENT='{2:yyyy-MM-dd HH:mm:ss}' WHERE IDTRANSACTION={0}", transactionId, type, timeStamp));
        }

        public static int GetCountNotSent()
        {
            var sqlCommand = "SELECT COUNT(*) FROM GTL_TRANSACTIONS WHERE SENT=0";
            var countNotSentScalar = SQLiteDatabase.ExecuteScalar(sqlCommand);
            return int.Parse(countNotSentScalar.ToString());
        }

        /// <summary>
        /// filter is a raw SQL condition without the WHERE keyword; an empty string returns every
        /// row.
        /// </summary>
        public static IEnumerable<GTLTransaction> GetAllBy(string filter)
        {
            var transactions = new List<GTLTransaction>();

            var stringFilter = filter == string.Empty ? string.Empty : " WHERE " + filter;
            var query = @"SELECT * FROM GTL_TRANSACTIONS" + stringFilter;
            using (var reader = SQLiteDatabase.ExecuteReader(query))
            {
                GTLTransaction tran = null; 
                string idCompany = string.Empty, idEmploy = string.Empty;
                DateTime tsTransaction = DateTime.MinValue;
                string type = string.Empty;

                // Consecutive rows sharing company, employee and timestamp become one
                // GTLTransaction, and a change in any of them starts a new one. For rows keyed
                // (A,E,t1),(A,E,t1),(A,E,t2), the result is two transactions with two rows and one
                // row. Rows with the same key that are not adjacent in the reader become separate
                // transactions, and Type comes from the first row of each group.
                while (reader.Read())
                {
                    GTLTransactionRow transRow = GetOneTransactionRowFromReader(reader, out idCompany, out idEmploy, out tsTransaction, out type);
                    if (tran == null || idCompany!= tran.IdCompany || idEmploy != tran.IdEmploy || tsTransaction != tran.ConfirmationTimeStamp)
                    {
                        tran = new GTLTransaction(idCompany, idEmploy, false);
                        // Cleared so the transaction holds only rows read from the table, whatever
                        // the constructor put there.
                        tran.CombinedArray.Clear();
                        tran.ConfirmationTimeStamp = tsTransaction;
                        tran.Type = type;
                        transactions.Add(tran);
                    }
                    tran.CombinedArray.Add(transRow);
                }
                return transactions;
            }
        }

        public static GTLTransaction GetLastByIdCompanyIdEmploy(string idCompany, string idEmploy)
        {
            // The inner query keeps every row of the pair with the greatest TSTRANSACTION,
            // compared as text. Each LEFT JOIN adds one entity description, with TPENTITY 1 to 10
            // matching the ten code columns, and a missing description yields NULL rather than
            // dropping the row.
            var query = @"
SELECT DISTINCT X.*
,TPCOM.DSENTITY    AS TPDESCOM
,TPATTI.DSENTITY   AS TPDESATTI
,TPCDC.DSENTITY    AS TPDESCDC
,TPREP.DSENTITY    AS TPDESREP
,TPFIL.DSENTITY    AS TPDESFIL
,TPTEAM.DSENTITY   AS TPDESTEAM
,TPART.DSENTITY    AS TPDESARTICO
,TPK4.DSENTITY     AS TPDESCOD_K4
,TPK5.DSENTITY     AS TPDESCOD_K5
,TPCLIENT.DSENTITY AS TPDESCLIENT
FROM (
  SELECT A.*
  FROM GTL_TRANSACTIONS A
  WHERE A.IDCOMPANY = '{0}' AND A.IDEMPLOY = '{1}'
  AND A.TSTRANSACTION = ( SELECT MAX(B.TSTRANSACTION)
    FROM GTL_TRANSACTIONS B
    WHERE B.IDCOMPANY = '{0}' AND B.IDEMPLOY = '{1}'
  )
) X
LEFT JOIN GTL_ENTITY_ATTRIBUTIONS TPCOM    ON TPCOM.TPENTITY    =  1 AND TPCOM.CODENTITY    = X.TPCODCOM
LEFT JOIN GTL_ENTITY_ATTRIBUTIONS TPATTI   ON TPATTI.TPENTITY   =  2 AND TPATTI.CODENTITY   = X.TPCODATTI
LEFT JOIN GTL_ENTITY_ATTRIBUTIONS TPCDC    ON TPCDC.TPENTITY    =  3 AND TPCDC.CODENTITY    = X.TPCODCDC
LEFT JOIN GTL_ENTITY_ATTRIBUTIONS TPREP    ON TPREP.TPENTITY    =  4 AND TPREP.CODENTITY    = X.TPCODREP
LEFT JOIN GTL_ENTITY_ATTRIBUTIONS TPFIL    ON TPFIL.TPENTITY    =  5 AND TPFIL.CODENTITY    = X.TPCODFIL
LEFT JOIN GTL_ENTITY_ATTRIBUTIONS TPTEAM   ON TPTEAM.TPENTITY   =  6 AND TPTEAM.CODENTITY   = X.TPCODTEAM
LEFT JOIN GTL_ENTITY_ATTRIBUTIONS TPART    ON TPART.TPENTITY    =  7 AND TPART.CODENTITY    = X.TPARTICO
LEFT JOIN GTL_ENTITY_ATTRIBUTIONS TPK4     ON TPK4.TPENTITY     =  8 AND TPK4.CODENTITY     = X.TPCOD_K4
LEFT JOIN GTL_ENTITY_ATTRIBUTIONS TPK5     ON TPK5.TPENTITY     =  9 AND TPK5.CODENTITY     = X.TPCOD_K5
LEFT JOIN GTL_ENTITY_ATTRIBUTIONS TPCLIENT ON TPCLIENT.TPENTITY = 10 AND TPCLIENT.CODENTITY = X.IDCLIENT
ORDER BY IDTRANSACTION
";
            // Single quotes are doubled so the values stay inside their SQL string literals. Null
            // ids become empty strings in the query, though the returned transaction keeps the
            // original arguments.
            var escapedIdCompany = (idCompany ?? string.Empty).Replace("'", "''");
            var escapedIdEmploy = (idEmploy ?? string.Empty).Replace("'", "''");
            using (var reader = SQLiteDatabase.ExecuteReader(String.Format(query, escapedIdCompany, escapedIdEmploy)))
            {
                // With no matching rows the transaction comes back with an empty CombinedArray,
                // and the timestamp and Type are left as the constructor set them; otherwise both
                // come from the last row read.
                var tran = new GTLTransaction(idCompany, idEmploy, false);
                tran.CombinedArray.Clear();
                while (reader.Read())
                {                
                    DateTime tsTransaction;
                    string type;
                    GTLTransactionRow transRow = GetOneTransactionRowFromReaderWithDescriptions(reader, out tsTransaction, out type);
                    tran.ConfirmationTimeStamp = tsTransaction;
                    tran.Type = type;
                    tran.CombinedArray.Add(transRow);
                }
                return tran;
            }
        }

        public static bool DeleteOlderThanDays(int daysToKeep)
        {
            try
            {
                // The cutoff is midnight of today minus daysToKeep: 7 removes sent rows stamped
                // before midnight seven days ago, and 0 removes sent rows from before today. Rows
                // with SENT of 0 or below are kept. The text comparison follows time order only
                // when TSTRANSACTION uses this same format.
                var query = String.Format(
                    "DELETE FROM GTL_TRANSACTIONS WHERE TSTRANSACTION < '{0:yyyy-MM-dd HH:mm:ss}' AND SENT > 0",
                    DateTime.Today.AddDays(-daysToKeep));
                SQLiteDatabase.ExecuteNonQuery(query);
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            
        }
        
        /// <summary>
        /// Reads one table row. The company, employee, timestamp and OPERATION come back through
        /// out parameters so GetAllBy can decide grouping, and descriptions are left empty because
        /// the table stores codes only.
        /// </summary>
        private static GTLTransactionRow GetOneTransactionRowFromReader(System.Data.SQLite.SQLiteDataReader reader, out string idCompany, out string idEmploy, out DateTime timeStamp, out string type)
        {
            idCompany  = reader["IDCOMPANY"].ToString();
            idEmploy   = reader["IDEMPLOY"].ToString();
            // DateTime.Parse and double.Parse use the current culture, and a NULL column turns
            // into an empty string, which makes these parses throw.
            timeStamp = DateTime.Parse(reader["TSTRANSACTION"].ToString());
            type      = reader["OPERATION"].ToString();
            
            var transRow = new GTLTransactionRow(long.Parse(reader["IDTRANSACTION"].ToString()));
            transRow.QtWorked           = double.Parse(reader["QTWORKED"].ToString());
            transRow.QtDiscarded        = double.Parse(reader["QTDISCARDED"].ToString());

            transRow.AddCompletedEntity(Entity.COM, reader["TPCODCOM"].ToString(), string.Empty);
            transRow.AddCompletedEntity(Entity.ATTI, reader["TPCODATTI"].ToString(), string.Empty);
            transRow.AddCompletedEntity(Entity.CDC, reader["TPCODCDC"].ToString(), string.Empty);
            transRow.AddCompletedEntity(Entity.REP, reader["TPCODREP"].ToString(), string.Empty);
            transRow.AddCompletedEntity(Entity.FIL, reader["TPCODFIL"].ToString(), string.Empty);
            transRow.AddCompletedEntity(Entity.TEAM, reader["TPCODTEAM"].ToString(), string.Empty);
            transRow.AddCompletedEntity(Entity.ARTICO, reader["TPARTICO"].ToString(), string.Empty);
            transRow.AddCompletedEntity(Entity.K4, reader["TPCOD_K4"].ToString(), string.Empty);
            transRow.AddCompletedEntity(Entity.K5, reader["TPCOD_K5"].ToString(), string.Empty);
            transRow.AddCompletedEntity(Entity.CLIENTE, reader["IDCLIENT"].ToString(), string.Empty);
            return transRow; 
        }

        private static GTLTransactionRow GetOneTransactionRowFromReaderWithDescriptions(System.Data.SQLite.SQLiteDataReader reader, out DateTime timeStamp, out string type)
        {
            timeStamp = DateTime.Parse(reader["TSTRANSACTION"].ToString());
            type = reader["OPERATION"].ToString();

            var transRow = new GTLTransactionRow(long.Parse(reader["IDTRANSACTION"].ToString()));
            transRow.QtWorked = double.Parse(reader["QTWORKED"].ToString());
            transRow.QtDiscarded = double.Parse(reader["QTDISCARDED"].ToString());

            // DBNull.ToString() is the empty string, so entities with no description from the LEFT
            // JOINs get an empty description.
            transRow.AddCompletedEntity(Entity.COM, reader["TPCODCOM"].ToString(),    reader["TPDESCOM"].ToString());
            transRow.AddCompletedEntity(Entity.ATTI, reader["TPCODATTI"].ToString(),  reader["TPDESATTI"].ToString());
            transRow.AddCompletedEntity(Entity.CDC, reader["TPCODCDC"].ToString(),    reader["TPDESCDC"].ToString());
            transRow.AddCompletedEntity(Entity.REP, reader["TPCODREP"].ToString(),    reader["TPDESREP"].ToString());
            transRow.AddCompletedEntity(Entity.FIL, reader["TPCODFIL"].ToString(),    reader["TPDESFIL"].ToString());
            transRow.AddCompletedEntity(Entity.TEAM, reader["TPCODTEAM"].ToString(),  reader["TPDESTEAM"].ToString());
            transRow.AddCompletedEntity(Entity.ARTICO, reader["TPARTICO"].ToString(), reader["TPDESARTICO"].ToString());
            transRow.AddCompletedEntity(Entity.K4, reader["TPCOD_K4"].ToString(),     reader["TPDESCOD_K4"].ToString());
            transRow.AddCompletedEntity(Entity.K5, reader["TPCOD_K5"].ToString(),     reader["TPDESCOD_K5"].ToString());
            transRow.AddCompletedEntity(Entity.CLIENTE, reader["IDCLIENT"].ToString(), reader["TPDESCLIENT"].ToString());
            return transRow;
        }
    }
}
