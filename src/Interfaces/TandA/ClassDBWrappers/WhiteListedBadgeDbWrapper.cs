/*
 * Static access to a SQLite table of whitelisted badges with three text columns, keyed by
 * IDTICKET. CreateTable must run before Insert, because it builds the cached insertStatement,
 * which is empty until then. Insert writes a whole batch inside one transaction. The delete
 * methods pass their values as command parameters, while GetAllBy appends a caller-supplied filter
 * to its SELECT. Write and delete errors go to ExceptionManager; GetAllBy does not catch errors,
 * so they reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using SQLiteDBManager;
using ZTConfiguration;
using ZTTransactions.Classes;
using ZTUtilities;

namespace IxmeTia.Interfaces.TandA.ClassDBWrappers
{
    public static class WhiteListedBadgeDbWrapper
    {
        #region Costanti

        private const string TABLE_NAME = "WHITE_LISTED_BADGES";

        #endregion

        #region Creazione tabella

        public static void CreateTable()
        {
            List<SQLiteColumn> columns = new List<SQLiteColumn>();
            // The three columns have sizes 40, 6 and 16, with IDTICKET as the primary key.
            SQLiteColumn c_IDTICKET = new SQLiteColumn("IDTICKET", 40);
            c_IDTICKET.PrimaryKey = true;
            SQLiteColumn c_IDSUBCOMP = new SQLiteColumn("IDSUBCOMP", 6);
            SQLiteColumn c_IDSUBJECT = new SQLiteColumn("IDSUBJECT", 16);

            columns.Add(c_IDTICKET);
            columns.Add(c_IDSUBCOMP);
            columns.Add(c_IDSUBJECT);

            SQLiteTable table = new SQLiteTable(TABLE_NAME);
            table.CreateTable(columns);

            // The insert is built with the IGNORE conflict clause. In SQLite, this skips a row
            // whose IDTICKET already exists instead of failing the batch.
            insertStatement = table.GetInsertStatement(OptionalConflictClause.IGNORE);
        }

        #endregion


        #region Scrittura

        /// <summary> Inserisce nel database i valori di IDTICKET, IDSUBCOMP e IDSUBJECT dei badge abilitati. </summary>
        /// <param name="badges"> Collezione degli oggetti WhiteListedBadge da inserire. </param>
        public static void Insert(IEnumerable<WhiteListedBadge> badges, bool deleteAllBeforeInsert)
        {
            // A null collection does nothing at all, so the table is not cleared even when
            // deleteAllBeforeInsert is true.
            if(badges != null)
            {
                SQLiteTransaction tx = null;

                try
                {
                    tx = SQLiteDatabase.Connection.BeginTransaction();

                    // The delete runs inside the same transaction as the inserts. If any later
                    // step fails, the rollback restores the old rows.
                    if (deleteAllBeforeInsert)
                    {
                        SQLiteDatabase.ExecuteNonQuery("DELETE FROM WHITE_LISTED_BADGES", tx);
                    }

                    foreach (WhiteListedBadge badge in badges)
                    {                     
                        // Each badge's values are placed into the cached statement by
                        // DBUtils.EscapeCommand, not bound as parameters.
                        string escapedStatement = DBUtils.EscapeCommand(insertStatement, badge.IdTicket, badge.IdSubcomp, badge.IdSubject);
                        SQLiteDatabase.ExecuteNonQuery(escapedStatement, tx);
                    }

                    tx.Commit();
                }
                catch (Exception x)
                {
                    tx.Rollback();
                    ExceptionManager.ManageClassException(x);
                }
            }
            
        }

        #endregion

        #region Delete

        public static void DeleteOneByIdTicket(string idTicket)
        {
            try
            {
                string strQry = "DELETE FROM WHITE_LISTED_BADGES WHERE IDTICKET=@idTicket";
                using (SQLiteCommand cmd = new SQLiteCommand(strQry, SQLiteDatabase.Connection))
                {
                    // A null id is matched as an empty string.
                    cmd.Parameters.AddWithValue("@idTicket", idTicket ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception x)
            {
                ExceptionManager.ManageClassException(x);
            }
        }

        public static void DeleteByIdCompanyIdSubject(string idCompany, string idSubject)
        {
            try
            {
                string strQry = "DELETE FROM WHITE_LISTED_BADGES WHERE IDSUBCOMP=@idCompany AND IDSUBJECT=@idSubject";
                using (SQLiteCommand cmd = new SQLiteCommand(strQry, SQLiteDatabase.Connection))
                {
                    cmd.Parameters.AddWithValue("@idCompany", idCompany ?? string.Empty);
                    cmd.Parameters.AddWithValue("@idSubject", idSubject ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception x)
            {
                ExceptionManager.ManageClassException(x);
            }
        }

        public static void DeleteAll()
        {
            try
            {
                string strQry = "DELETE FROM WHITE_LISTED_BADGES";
                // This delete runs on its own, outside any transaction.
                SQLiteDatabase.ExecuteNonQuery(strQry);
            }
            catch (Exception x)
            {
                ExceptionManager.ManageClassException(x);
            }
        }
        #endregion

        #region Recupero dati

        public static IEnumerable<WhiteListedBadge> GetAllBy(string filter)
        {
            List<WhiteListedBadge> badges = new List<WhiteListedBadge>();

            // An empty filter selects every row. Otherwise the filter text is appended as is, e.g.
            // "IDSUBJECT='12'" gives "SELECT * FROM WHITE_LISTED_BADGES WHERE IDSUBJECT='12'".
            string filterString = filter == string.Empty ? string.Empty : " WHERE " + filter;

            string strQry = "SELECT * FROM WHITE_LISTED_BADGES" + filterString;
            // All rows are copied into a list before returning.
            using (SQLiteDataReader reader = SQLiteDatabase.ExecuteReader(strQry))
            {
                while (reader.Read())
                {
                    WhiteListedBadge acc = GetOneFromReader(reader);
                    badges.Add(acc);                                         
                }           
            }

            return badges;            
        }

        private static WhiteListedBadge GetOneFromReader(SQLiteDataReader reader)
        {
            WhiteListedBadge badge = new WhiteListedBadge();
            // Each column is read through ToString, so a database NULL becomes an empty string.
            badge.IdTicket = reader["IDTICKET"].ToString();
            badge.IdSubcomp = reader["IDSUBCOMP"].ToString();
            badge.IdSubject = reader["IDSUBJECT"].ToString();
            
            return badge;
        }            

        #endregion

        #region Variabili private

        /// <summary>
        /// Filled by CreateTable.
        /// </summary>
        static string insertStatement = string.Empty;

        #endregion
    }
}
