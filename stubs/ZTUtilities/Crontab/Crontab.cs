// Stand-in for the maker's scheduler: jobs with five-field crontab expressions (minute, hour,
// day of month, month, day of week; weekday 7 = holiday) checked by a timer thread each minute.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ZTConfiguration;
using ZTUtilities.Logging;

namespace ZTUtilities.Crontab
{
    /// <summary>Job type numbers, so a whole kind of job can be removed at once.</summary>
    public static class JobType
    {
        public const int GENERIC = 0;
        public const int ALARMS_CLOSE_RELAY = 10;
    }

    public class Cronjob
    {
        private const int HOLIDAY = 7;
        private static HashSet<DateTime> holidays = new HashSet<DateTime>();

        private readonly HashSet<int> minutes;
        private readonly HashSet<int> hours;
        private readonly HashSet<int> daysOfMonth;
        private readonly HashSet<int> months;
        private readonly HashSet<int> daysOfWeek;
        private readonly string expression;

        public string Name { get; set; }
        /// <summary>What runs: any delegate taking no arguments (its result is ignored).</summary>
        public Delegate Job { get; set; }
        public int JobType { get; set; }

        public Cronjob(string minute, string hour, string dayOfMonth, string month, string dayOfWeek)
        {
            expression = string.Join(" ", minute, hour, dayOfMonth, month, dayOfWeek);
            minutes = ParseField(minute, 0, 59);
            hours = ParseField(hour, 0, 23);
            daysOfMonth = ParseField(dayOfMonth, 1, 31);
            months = ParseField(month, 1, 12);
            daysOfWeek = ParseField(dayOfWeek, 0, 7);
        }

        /// <summary>Dates that count as holidays (weekday 7) instead of their own weekday.</summary>
        public static void LoadHolidays(List<DateTime> dates)
        {
            holidays = new HashSet<DateTime>(dates.Select(d => d.Date));
        }

        /// <summary>True when the job is due in the minute of the given time.</summary>
        public bool Matches(DateTime time)
        {
            if (!minutes.Contains(time.Minute) || !hours.Contains(time.Hour) || !daysOfMonth.Contains(time.Day) || !months.Contains(time.Month))
                return false;
            int weekDay = holidays.Contains(time.Date) ? HOLIDAY : (int)time.DayOfWeek;
            return daysOfWeek.Contains(weekDay);
        }

        public void Run()
        {
            if (Job != null)
                Job.DynamicInvoke();
        }

        public override string ToString()
        {
            return string.Format("{0} [{1}]", Name, expression);
        }

        /// <summary>Reads "*", "*/n", "a", "a-b", "a-b/n" and comma lists of them.</summary>
        private static HashSet<int> ParseField(string field, int min, int max)
        {
            HashSet<int> values = new HashSet<int>();
            foreach (string part in (field ?? "*").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string range = part.Trim();
                int step = 1;
                int slash = range.IndexOf('/');
                if (slash >= 0)
                {
                    step = int.Parse(range.Substring(slash + 1));
                    range = range.Substring(0, slash);
                }
                int from, to;
                if (range == "*")
                {
                    from = min;
                    to = max == 7 ? 6 : max;
                }
                else if (range.Contains("-"))
                {
                    string[] bounds = range.Split('-');
                    from = int.Parse(bounds[0]);
                    to = int.Parse(bounds[1]);
                }
                else
                {
                    from = int.Parse(range);
                    to = slash >= 0 ? max : from;
                }
                for (int v = from; v <= to; v += step)
                    values.Add(v);
                if (max == 7 && range == "*")
                    values.Add(HOLIDAY);
            }
            return values;
        }
    }

    public static class Crontab
    {
        private static readonly List<Cronjob> jobs = new List<Cronjob>();
        private static Thread thread;
        private static volatile bool running;

        public static void AddJob(Cronjob job)
        {
            lock (jobs)
            {
                jobs.Add(job);
            }
        }

        public static void RemoveJobType(int jobType)
        {
            lock (jobs)
            {
                jobs.RemoveAll(j => j.JobType == jobType);
            }
        }

        public static void Start()
        {
            if (running)
                return;
            running = true;
            thread = new Thread(Run) { IsBackground = true, Name = "Crontab" };
            thread.Start();
        }

        public static void Stop()
        {
            running = false;
            Thread t = thread;
            thread = null;
            if (t != null && t != Thread.CurrentThread)
                t.Join(2000);
        }

        private static void Run()
        {
            DateTime lastMinute = Truncate(DateTime.Now);
            while (running)
            {
                Thread.Sleep(500);
                DateTime now = Truncate(DateTime.Now);
                if (now == lastMinute)
                    continue;
                // Every minute passed since the last check is examined, so a slow job never skips one.
                for (DateTime minute = lastMinute.AddMinutes(1); minute <= now && running; minute = minute.AddMinutes(1))
                    RunDue(minute);
                lastMinute = now;
            }
        }

        private static void RunDue(DateTime minute)
        {
            List<Cronjob> due;
            lock (jobs)
            {
                due = jobs.Where(j => j.Matches(minute)).ToList();
            }
            foreach (Cronjob job in due)
            {
                try
                {
                    LogWriter.WriteLogEntry("crontab: running " + job, LogLevel.INFO);
                    job.Run();
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntryUnexpectedException(ex, "crontab job " + job);
                }
            }
        }

        private static DateTime Truncate(DateTime t)
        {
            return new DateTime(t.Year, t.Month, t.Day, t.Hour, t.Minute, 0);
        }
    }
}
