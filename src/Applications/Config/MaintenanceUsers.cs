/*
 * Keeps the maintenance menu PINs in a two-column SQLite table keyed by access level, using the
 * shared SQLiteDatabase.Connection. CreateTable defines the table, and InsertDefaultUsers then
 * adds one row per default level without touching rows already there. GetLevelByPassword maps a
 * typed PIN back to its level, and Update rewrites the PIN of one level. Database errors go to
 * ExceptionManager.ManageClassException instead of being thrown, so a caller sees only a false
 * result or a write that did not happen.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;

using SQLiteDBManager;

using ZTUtilities;

namespace IxmeTia.Applications.Config
{
    /// <summary>
    /// Maintenance menu users: one PIN per access level, kept in the MAINTENANCE_USERS table.
    /// </summary>
    public static class MaintenanceUsers
    {
        private const string TABLE_NAME = "MAINTENANCE_USERS";

        /// <summary>
        /// PINs written on first start, one per access level; a level already present keeps its
        /// PIN.
        /// </summary>
        private static readonly Dictionary<int, string> defaultUsers = new Dictionary<int, string>
        {
            { AccessLevels.Operator, "1111" },
            { AccessLevels.Installer, "3333" },
        };

        public static void CreateTable()
        {
            List<SQLiteColumn> columns = new List<SQLiteColumn>();
            // LEVEL is the primary key, so a level has at most one row; INSERT OR IGNORE in
            // InsertDefaultUsers relies on this to keep an existing PIN.
            SQLiteColumn level = new SQLiteColumn("LEVEL", SQLiteDBType.INTEGER);
            level.PrimaryKey = true;
            SQLiteColumn password = new SQLiteColumn("PASSWORD", 16);

            columns.Add(level);
            columns.Add(password);

            SQLiteTable table = new SQLiteTable(TABLE_NAME);
            table.CreateTable(columns);
        }

        public static void InsertDefaultUsers()
        {
            try
            {
                foreach (KeyValuePair<int, string> user in defaultUsers)
                {
                    // INSERT OR IGNORE skips a level whose row already exists, so running this on
                    // every start leaves changed PINs alone. Only the constant table name is
                    // concatenated; the values go in as parameters.
                    using (SQLiteCommand cmd = new SQLiteCommand("INSERT OR IGNORE INTO " + TABLE_NAME + " (LEVEL, PASSWORD) VALUES (@level, @password)", SQLiteDatabase.Connection))
                    {
                        cmd.Parameters.AddWithValue("@level", user.Key);
                        cmd.Parameters.AddWithValue("@password", user.Value);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                // An error ends the loop, so the levels after the failing one are not added on
                // that run.
                ExceptionManager.ManageClassException(ex);
            }
        }

        /// <summary>
        /// Finds the access level of a PIN; false (and level 0) when no user has it.
        /// </summary>
        public static bool GetLevelByPassword(string password, out int level)
        {
            level = 0;
            if (string.IsNullOrEmpty(password))
                return false;

            try
            {
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT LEVEL FROM " + TABLE_NAME + " WHERE PASSWORD = @password", SQLiteDatabase.Connection))
                {
                    cmd.Parameters.AddWithValue("@password", password);
                    // ExecuteScalar gives the first column of the first row, so if two levels
                    // share a PIN only one of them is returned.
                    object result = cmd.ExecuteScalar();
                    if (result == null || result == DBNull.Value)
                        return false;

                    level = Convert.ToInt32(result);
                    return true;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.ManageClassException(ex);
                // A database error reads the same as an unknown PIN, with level left at 0.
                return false;
            }
        }

        /// <summary>
        /// Sets the PIN of an access level.
        /// </summary>
        public static void Update(int level, string password)
        {
            try
            {
                // The row is matched by level only; for a level without a row zero rows change,
                // none is created and no error is raised.
                using (SQLiteCommand cmd = new SQLiteCommand("UPDATE " + TABLE_NAME + " SET PASSWORD = @password WHERE LEVEL = @level", SQLiteDatabase.Connection))
                {
                    cmd.Parameters.AddWithValue("@password", password);
                    cmd.Parameters.AddWithValue("@level", level);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.ManageClassException(ex);
            }
        }
    }
}
