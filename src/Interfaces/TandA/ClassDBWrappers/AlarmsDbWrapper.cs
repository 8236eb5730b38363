/*
 * Stores timed relay alarms in the local SQLite table ALARMS and turns them into crontab jobs.
 * CreateTable defines the table and caches the REPLACE insert statement that Insert relies on, so
 * it must run first. Insert writes a batch in one transaction, optionally clearing the table, and
 * rolls back on any error. LoadAlarmsInCrontab removes the existing alarm jobs, then schedules one
 * job per stored alarm whose relay is free, each closing that relay for the alarm's duration.
 */
using System;
using System.Collections.Generic;
using ZTConfiguration;
using ZTUtilities.Logging;
using ZTUtilities.Crontab;
using SQLiteDBManager;
using CommonUtilities.BSP;
using ZTTransactions.Classes;
using ZTUtilities;


namespace IxmeTia.Interfaces.TandA.ClassDBWrappers
{
    public static class AlarmsDbWrapper
    {
        const string TABLE_NAME = "ALARMS";

        /// <summary>
        /// Empty until CreateTable fills it, and Insert formats every command from this template.
        /// </summary>
        static string insertStatement = string.Empty;

        /// <summary>
        /// Inizializza la tabella ALARMS nel DB
        /// </summary>
        public static void CreateTable()
        {
            List<SQLiteColumn> columns = new List<SQLiteColumn>();

            SQLiteColumn col1_1 = new SQLiteColumn("ACTIVATION_TIME", SQLiteDBType.VARCHAR);
            // ACTIVATION_TIME is the primary key, so with the REPLACE clause a second alarm at the
            // same time overwrites the first instead of failing.
            col1_1.PrimaryKey = true;

            SQLiteColumn col1_2 = new SQLiteColumn("DURATION", SQLiteDBType.INT);

            // Relay number; RelayIsAvailable accepts only 1 and 2.
            SQLiteColumn col1_3 = new SQLiteColumn("RELE", SQLiteDBType.INT);

            SQLiteColumn col1_4 = new SQLiteColumn("MONDAY", SQLiteDBType.BOOLEAN);

            SQLiteColumn col1_5 = new SQLiteColumn("TUESDAY", SQLiteDBType.BOOLEAN);

            SQLiteColumn col1_6 = new SQLiteColumn("WEDNESDAY", SQLiteDBType.BOOLEAN);

            SQLiteColumn col1_7 = new SQLiteColumn("THURSDAY", SQLiteDBType.BOOLEAN);

            SQLiteColumn col1_8 = new SQLiteColumn("FRIDAY", SQLiteDBType.BOOLEAN);

            SQLiteColumn col1_9 = new SQLiteColumn("SATURDAY", SQLiteDBType.BOOLEAN);

            SQLiteColumn col1_10 = new SQLiteColumn("SUNDAY", SQLiteDBType.BOOLEAN);

            SQLiteColumn col1_11 = new SQLiteColumn("HOLIDAY", SQLiteDBType.BOOLEAN);


            columns.Add(col1_1);
            columns.Add(col1_2);
            columns.Add(col1_3);
            columns.Add(col1_4);
            columns.Add(col1_5);
            columns.Add(col1_6);
            columns.Add(col1_7);
            columns.Add(col1_8);
            columns.Add(col1_9);
            columns.Add(col1_10);
            columns.Add(col1_11);

            SQLiteTable table = new SQLiteTable(TABLE_NAME);
            table.CreateTable(columns);
            // REPLACE makes each insert an upsert on ACTIVATION_TIME.
            insertStatement = table.GetInsertStatement(OptionalConflictClause.REPLACE);
        }

        public static void Insert(IEnumerable<Alarm> alarms, bool deleteAllBeforeInsert)
        {
            // A null collection is ignored without opening a transaction.
            if (alarms != null)
            {
                var tran = SQLiteDatabase.Connection.BeginTransaction();

                try
                {
                    // The clear runs inside the same transaction, so a failed insert also restores
                    // the deleted rows.
                    if (deleteAllBeforeInsert)
                        SQLiteDatabase.ExecuteNonQuery("DELETE FROM ALARMS", tran);

                    foreach (Alarm alarm in alarms)
                    {
                        // Values follow the column order; GetHashCode on a bool gives 1 for true
                        // and 0 for false.
                        string insert = DBUtils.EscapeCommand(insertStatement, new object[]{ alarm.ActivationTime, alarm.Duration, alarm.Relay,
                                                                                                      alarm.Monday.GetHashCode(), alarm.Tuesday.GetHashCode(), alarm.Wednesday.GetHashCode(),
                                                                                                      alarm.Thursday.GetHashCode(), alarm.Friday.GetHashCode(), alarm.Saturday.GetHashCode(),
                                                                                                      alarm.Sunday.GetHashCode(), alarm.Holiday.GetHashCode()});

                        SQLiteDatabase.ExecuteNonQuery(insert, tran);
                    }
                    tran.Commit();
                }
                catch (Exception e)
                {
                    // Any failure rolls back the whole batch, including the clear, before the
                    // exception is handed to the exception manager.
                    tran.Rollback();
                    ExceptionManager.ManageClassException(e);
                }
            }
        }

        /// <summary>
        /// Elimina il valore nel DB
        /// </summary>
        public static void DeleteOneByActivationTime(string activationTime)
        {
            try
            {
                // Quotes in the key are doubled and null becomes an empty string, e.g. a'b becomes
                // a''b.
                string query = string.Format("DELETE FROM ALARMS WHERE ACTIVATION_TIME='{0}'", (activationTime ?? string.Empty).Replace("'", "''"));
                SQLiteDatabase.ExecuteNonQuery(query);
            }
            catch (Exception e)
            {
                ExceptionManager.ManageClassException(e);
            }
        }

        /// <summary>
        /// Elimina tutti gli allarmi nel DB
        /// </summary>
        public static void DeleteAll()
        {
            try
            {
                string query = "DELETE FROM ALARMS";
                SQLiteDatabase.ExecuteNonQuery(query);
            }
            catch (Exception e)
            {
                ExceptionManager.ManageClassException(e);
            }
        }

        public static List<Alarm> GetAllBy(string filter)
        {
            List<Alarm> alarms = new List<Alarm>();

            // Only an empty filter skips the WHERE clause; otherwise the text is appended as is
            // and must be a valid SQL condition.
            string where = (filter == string.Empty) ? string.Empty : " WHERE " + filter;

            string selectCmd = "SELECT * FROM ALARMS" + where;

            using (var reader = SQLiteDatabase.ExecuteReader(selectCmd))
            {
                while (reader.Read())
                {
                    Alarm alarm = GetOneFromReader(reader);
                    alarms.Add(alarm);
                }
            }

            return alarms;
        }

        private static Alarm GetOneFromReader(System.Data.SQLite.SQLiteDataReader reader)
        {
            Alarm alarm = new Alarm()
            {
                ActivationTime = reader["ACTIVATION_TIME"].ToString(),
                Duration = int.Parse(reader["DURATION"].ToString()),
                Relay = int.Parse(reader["RELE"].ToString()),
                Monday = bool.Parse(reader["MONDAY"].ToString()),
                Tuesday = bool.Parse(reader["TUESDAY"].ToString()),
                Wednesday = bool.Parse(reader["WEDNESDAY"].ToString()),
                Thursday = bool.Parse(reader["THURSDAY"].ToString()),
                Friday = bool.Parse(reader["FRIDAY"].ToString()),
                Saturday = bool.Parse(reader["SATURDAY"].ToString()),
                Sunday = bool.Parse(reader["SUNDAY"].ToString()),
                Holiday = bool.Parse(reader["HOLIDAY"].ToString())
            };

            return alarm;
        }

        private static Cronjob ConvertFromAlarm(Alarm alarm)
        {
            string weekDays = string.Empty;
            // Day numbers follow DayOfWeek (Sunday 0 to Saturday 6), and 7 is added when Holiday
            // is set. Example: Monday and Friday with Holiday give "1,5,7"; with no days and no
            // holiday the field is empty.
            foreach (DayOfWeek day in alarm.ActivationDays)
                weekDays += ((int)day).ToString() + ",";

            if (alarm.Holiday)
                weekDays += ((int)7).ToString();

            // Minute and hour come from the alarm time, e.g. 07:05 gives "5" and "7"; day of month
            // and month are wildcards.
            return new Cronjob(alarm.Time.Minutes.ToString(), alarm.Time.Hours.ToString(), "*", "*", weekDays.TrimEnd(','));
        }

        public static void LoadAlarmsInCrontab()
        {
            // Remove all the existing alarm tasks
            Crontab.RemoveJobType(JobType.ALARMS_CLOSE_RELAY);

            // Because the old jobs were removed first, reloading after the table changes replaces
            // the schedule instead of duplicating it; the empty filter reads every row.
            List<Alarm> alarms = AlarmsDbWrapper.GetAllBy(string.Empty);

            foreach (Alarm alarm in alarms)
            {
                Cronjob job = ConvertFromAlarm(alarm);

                // These locals are declared inside the loop, so each job's lambda captures its own
                // alarm's relay and duration.
                int relay = alarm.Relay;
                int duration = alarm.Duration;
                // Example: relay 2, duration 5 at 07:05 gives "ALARM at 07:05 on relay 2 duration
                // 5 secs".
                string description = string.Format("ALARM at {2:00}:{3:00} on relay {0} duration {1} secs",
                                                    relay, duration, alarm.Time.Hours, alarm.Time.Minutes);
                
                // An alarm on an unavailable relay is logged and skipped while the remaining
                // alarms still load.
                if (!RelayIsAvailable(relay))
                {
                    LogWriter.WriteLogEntry("crontab ALARM entry rejected: " + description, LogLevel.ERROR);
                    continue;
                }

                job.Name = description;
                // Duration is stored in seconds and passed in milliseconds, e.g. 5 becomes 5000.
                job.Job = (() => { return BspRelais.CloseRelay(relay, duration * 1000); });
                job.JobType = JobType.ALARMS_CLOSE_RELAY;
                Crontab.AddJob(job);

                LogWriter.WriteLogEntry("crontab ALARM entry inserted: " + description, LogLevel.INFO);
            }
        }

        private static bool RelayIsAvailable(int relay)
        {
            // Relay 1 is checked against the OPTIONS_OPZIONI_ACCESSO_GUARDIOLA_PRINCIPALE section
            // and relay 2 against the OPTIONS_OPZIONI_ACCESSO_GUARDIOLA_BACKUP section. A relay is
            // free only when both custom badge extension lists in its section are empty. Any other
            // relay number is refused.
            if (relay == 1)
            {
                if (Configuration.GetValueAsList<string>(SectionDef.OPTIONS_OPZIONI_ACCESSO_GUARDIOLA_PRINCIPALE,
                                                          ParamDef.DRIVER_PROGRAMMI_CUSTOM_BADGE_1_EXTENSIONS).Count > 0 ||
                    Configuration.GetValueAsList<string>(SectionDef.OPTIONS_OPZIONI_ACCESSO_GUARDIOLA_PRINCIPALE,
                                                          ParamDef.DRIVER_PROGRAMMI_CUSTOM_BADGE_2_EXTENSIONS).Count > 0)
                    return false;
                return true;

            }
            else if (relay == 2)
            {
                if (Configuration.GetValueAsList<string>(SectionDef.OPTIONS_OPZIONI_ACCESSO_GUARDIOLA_BACKUP,
                                                          ParamDef.DRIVER_PROGRAMMI_CUSTOM_BADGE_1_EXTENSIONS).Count > 0 ||
                    Configuration.GetValueAsList<string>(SectionDef.OPTIONS_OPZIONI_ACCESSO_GUARDIOLA_BACKUP,
                                                          ParamDef.DRIVER_PROGRAMMI_CUSTOM_BADGE_2_EXTENSIONS).Count > 0)
                    return false;
                return true;
            }

            return false;
        }
    }
}
