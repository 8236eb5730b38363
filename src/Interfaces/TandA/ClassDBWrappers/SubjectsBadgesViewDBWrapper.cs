/*
 * Reads subject badges through a SQLite view that joins SUBJECTS with BADGES and adds a white-list
 * flag and a pending notification count. CreateView defines the view. GetOneByIdTicket reads the
 * first row for a ticket id and maps it with GetOneFromReader. GetSubjectNameByIdTicket turns that
 * row into a display name, or an empty string when nothing matches.
 */
using System;
using System.Data.SQLite;
using IxmeTia.Interfaces.TandA.Classes;
using ZTUtilities;

namespace IxmeTia.Interfaces.TandA.ClassDBWrappers
{
    public class SubjectsBadgesViewDBWrapper
    {
        private const string VIEW_NAME = "SUBJECTS_BADGES";

        public static void CreateView()
        {
            // The INNER JOIN keeps only subjects that have badges. The white-list LEFT JOIN yields
            // the text 'True' or 'False', which bool.Parse later reads. IFNULL turns a missing
            // notification row into 0. A subject with several PENDING_NOTIFICATIONS rows yields
            // one view row per notification row.
            string createStatement = @"CREATE VIEW IF NOT EXISTS [SUBJECTS_BADGES] AS
                        SELECT
                            SUBJECTS.IDSUBCOMP,
                            SUBJECTS.IDSUBJECT,
                            BADGES.IDTICKET,
                            SUBJECTS.SURNAME,
                            SUBJECTS.NAME,
                            BADGES.OK,
                            BADGES.OKPRES,
                            BADGES.OKMENS,
                            BADGES.OKPROD,
                            BADGES.OKACCE,
                            CASE WHEN WHITE_LISTED_BADGES.IDSUBCOMP IS NULL THEN 'False' ELSE 'True' END AS IS_WHITE_LISTED,
                            IFNULL(PENDING_NOTIFICATIONS.NUMBER, 0) AS PENDINGNOTIFYNUMBER
                        FROM 
                            SUBJECTS 
                        INNER JOIN BADGES
                            ON SUBJECTS.IDSUBCOMP = BADGES.IDSUBCOMP
                            AND SUBJECTS.IDSUBJECT = BADGES.IDSUBJECT
                        LEFT JOIN WHITE_LISTED_BADGES
                            ON BADGES.IDSUBCOMP = WHITE_LISTED_BADGES.IDSUBCOMP
                            AND BADGES.IDSUBJECT = WHITE_LISTED_BADGES.IDSUBJECT
                            AND BADGES.IDTICKET = WHITE_LISTED_BADGES.IDTICKET
                        LEFT JOIN PENDING_NOTIFICATIONS
                            ON SUBJECTS.IDSUBCOMP = PENDING_NOTIFICATIONS.IDSUBCOMP
                            AND SUBJECTS.IDSUBJECT = PENDING_NOTIFICATIONS.IDSUBJECT";

            SQLiteDBManager.SQLiteDatabase.ExecuteNonQuery(createStatement);
        }

        public static String GetSubjectNameByIdTicket(String idTicket)
        {
            SubjectBadge subject = GetOneByIdTicket(idTicket);
            if (subject != null)
            {
                // The name comes first, then the surname, separated by one space.
                return subject.Name + " " + subject.Surname;
            }

            return String.Empty;
        }

        public static SubjectBadge GetOneByIdTicket(String idTicket)
        {
            // Create statement
            String escapedIdTicket = idTicket == null ? null : idTicket.Replace("'", "''");
            // Single quotes in the ticket id are doubled so the value stays inside the SQL
            // literal. LIMIT 1 returns only the first matching row.
            String selectStatement = String.Format("SELECT * FROM SUBJECTS_BADGES WHERE IDTICKET='{0}' LIMIT 1", escapedIdTicket);

            //Exec select query
            using (SQLiteDataReader reader = SQLiteDBManager.SQLiteDatabase.ExecuteReader(selectStatement))
            {
                // With no matching row, the reader is disposed and the method returns null.
                if (reader.Read())
                {
                    return GetOneFromReader(reader);
                }
            }

            return null;
        }

        private static SubjectBadge GetOneFromReader(SQLiteDataReader reader)
        {
            // bool.Parse accepts only "True" or "False" text, ignoring case; any other value in
            // the OK columns throws FormatException. int.Parse likewise needs a numeric count.
            SubjectBadge body = new SubjectBadge()
            {
                IdSubcomp = reader["IDSUBCOMP"].ToString(),
                IdSubject = reader["IDSUBJECT"].ToString(),
                IdTicket = reader["IDTICKET"].ToString(),
                Name = reader["NAME"].ToString(),
                Surname = reader["SURNAME"].ToString(),
                Ok = bool.Parse(reader["OK"].ToString()),
                OkPres = bool.Parse(reader["OKPRES"].ToString()),
                OkMens = bool.Parse(reader["OKMENS"].ToString()),
                OkProd = bool.Parse(reader["OKPROD"].ToString()),
                OkAcce = bool.Parse(reader["OKACCE"].ToString()),
                IsWhiteListed = bool.Parse(reader["IS_WHITE_LISTED"].ToString()),
                PendingNotifyNumber = int.Parse(reader["PENDINGNOTIFYNUMBER"].ToString())
            };

            return body;
        }
    }
}
