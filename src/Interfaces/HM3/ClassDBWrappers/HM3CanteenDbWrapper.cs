/*
 * Stores HM3 canteens in a local SQLite table and reads them back. CreateTable builds the table
 * and caches its insert statement in a static field. It must run before Insert, which otherwise
 * has only an empty statement to fill. Insert writes a batch inside one transaction and can clear
 * the table first. GetAllBy and GetDefaultCanteen read rows back through GetOneFromReader.
 */
using System;
using System.Data.SQLite;
using System.Collections.Generic;
using IxmeTia.Interfaces.HM3.Classes;
using SQLiteDBManager;
using ZTUtilities;

namespace IxmeTia.Interfaces.HM3.ClassDBWrappers
{
    public class HM3CanteenDbWrapper
    {
        private const string TABLE_NAME = "HM3_CANTEENS";
        private static string insertStatement = string.Empty;

        public static void CreateTable()
		{
            List<SQLiteColumn> columns = new List<SQLiteColumn>();
            SQLiteColumn codCanteen = new SQLiteColumn("CODCANTEEN", 10);
            codCanteen.PrimaryKey = true;
            SQLiteColumn dsCanteen = new SQLiteColumn("DSCANTEEN", 50);
            SQLiteColumn isDefault = new SQLiteColumn("ISDEFAULT", SQLiteDBType.Boolean);
            isDefault.DefaultValue = false;

            columns.Add(codCanteen);
            columns.Add(dsCanteen);
            columns.Add(isDefault);

            SQLiteTable table = new SQLiteTable(TABLE_NAME);
            table.CreateTable(columns);
            insertStatement = table.GetInsertStatement();
        }

        /// <summary>
        /// A null sequence is ignored. An empty one still commits, and with deleteAllBeforeInsert
        /// set that leaves the table empty.
        /// </summary>
        public static void Insert(IEnumerable<HM3Canteen> canteens, bool deleteAllBeforeInsert)
        {
            if (canteens != null)
            {
                SQLiteTransaction sqTran = null;
                try
                {
                    sqTran = SQLiteDatabase.Connection.BeginTransaction();
                    if (deleteAllBeforeInsert)
                    {
                        SQLiteDatabase.ExecuteNonQuery("DELETE FROM " + TABLE_NAME, sqTran);
                    }
                    foreach (HM3Canteen canteen in canteens)
                    {
                        // Boolean.GetHashCode yields 1 for true and 0 for false, which is the
                        // value GetDefaultCanteen later matches with ISDEFAULT = 1.
                        string insertStatementWithValues = DBUtils.EscapeCommand(insertStatement, canteen.Code, canteen.Description,
                                                                                  canteen.IsDefault.GetHashCode());
                        SQLiteDatabase.ExecuteNonQuery(insertStatementWithValues, sqTran);
                    }
                    sqTran.Commit();
                }
				catch (Exception ex)
				{
					// If BeginTransaction itself failed, sqTran is still null and there is nothing
					// to roll back. Otherwise the delete and every insert so far are undone
					// together, and the error is then handed to ExceptionManager.
					if (sqTran != null)
					{
						sqTran.Rollback();
					}
                    ExceptionManager.ManageClassException(ex);
				}
            }
        }

        public static List<HM3Canteen> GetAllBy(string filter)
        {
            List<HM3Canteen> canteens = new List<HM3Canteen>();

            // The filter is raw SQL appended after WHERE, and an empty string selects every row.
            // For example, "ISDEFAULT = 1" gives SELECT * FROM HM3_CANTEENS WHERE ISDEFAULT = 1.
            string filterStr = filter == string.Empty? string.Empty : " WHERE " + filter;
            string commandText = "SELECT * FROM " + TABLE_NAME + filterStr;
            using (SQLiteDataReader reader = SQLiteDatabase.ExecuteReader(commandText))
            {
                while (reader.Read())
                {
                    HM3Canteen newCanteen = GetOneFromReader(reader);
                
                    canteens.Add(newCanteen);
                }
            }

            return canteens;
        }

        private static HM3Canteen GetOneFromReader(SQLiteDataReader reader)
        {
            return new HM3Canteen()
            {
                Code = reader["CODCANTEEN"].ToString(),
                Description = reader["DSCANTEEN"].ToString(),
                IsDefault = (bool)reader["ISDEFAULT"]
            };
        }

        /// <summary>
        /// Returns the first canteen flagged as default, or null if none is flagged. If several are
        /// flagged, the one returned depends on SQLite's row order.
        /// </summary>
        public static HM3Canteen GetDefaultCanteen()
        {
            List<HM3Canteen> canteens = GetAllBy("ISDEFAULT = 1");

            if (canteens.Count > 0)
            {
                return canteens[0];
            }
            else
            {
                return null;
            }
        }
    }
}
