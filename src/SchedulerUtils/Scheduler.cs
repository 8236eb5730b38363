/*
 * Turns scheduled events into crontab jobs that post auto messages, posts the startup events once,
 * and seeds the default event set. LoadEventsInCrontab clears every job of type 20 and re-adds one
 * job per enabled event, so calling it again replaces the previous set instead of adding
 * duplicates. Each job, when it runs, enqueues an AutoPosted message carrying the event name;
 * startup events go straight to the same queue.
 */
using System;
using System.Collections.Generic;
using ZTUtilities.Crontab;
using ZTTransactions.Messages;

namespace IxmeTia.SchedulerUtils
{
    #region Scheduler

    public class Scheduler
    {
        public static void LoadEventsInCrontab()
        {
            // Type 20 marks the jobs created below; removing them first makes a reload start from
            // an empty set.
            Crontab.RemoveJobType(20);

            List<ScheduledEvent> enabledEvents = ScheduledEvent.GetAllEnabled();
            foreach (ScheduledEvent se in enabledEvents)
            {
                // Fields follow crontab order: minute, hour, day of month, month, day of week.
                Cronjob uiJob = new Cronjob(se.Minute, se.Hour, se.DayOfMonth, se.Month, se.DayOfWeek);
                // Copied into a local so each lambda keeps the name of its own event when the job
                // fires later.
                string evt = se.Event;
                uiJob.Name = "Autopost " + evt;
                uiJob.Job = () => MessagesTable.EnqueueMessage(Message.AutoPosted(evt));
                uiJob.JobType = 20;
                Crontab.AddJob(uiJob);
            }
        }

        public static void AutopostStartupEvents()
        {
            List<ScheduledEvent> startupEvents = ScheduledEvent.GetAllStartupEvents();
            foreach (ScheduledEvent se in startupEvents)
            {
                // Enqueued at once, in the order returned, with no crontab involved.
                MessagesTable.EnqueueMessage(Message.AutoPosted(se.Event));
            }
        }
        
        /// <summary>
        /// Inserts eighteen default events; only notifychanged, restartterminal and cleantemp have
        /// CrontabEnabled set, while the rest keep a minute 0, hour 0 schedule.
        /// </summary>
        public static void InsertDefaultScheduledEvents()
        {
            new ScheduledEvent("portalchanged")                     { CrontabEnabled = false, Minute = "0",     Hour = "0",    DayOfMonth = "*", Month = "*", DayOfWeek = "*", OnStartupOrder = 2}.InsertEvent();
            // Runs at minutes 15 and 45 of every hour from 5 through 23.
            new ScheduledEvent("notifychanged")                     { CrontabEnabled = true,  Minute = "15,45", Hour = "5-23", DayOfMonth = "*", Month = "*", DayOfWeek = "*", OnStartupOrder = 3}.InsertEvent();
            new ScheduledEvent("restartapplication")                { CrontabEnabled = false, Minute = "0",     Hour = "0",    DayOfMonth = "*", Month = "*", DayOfWeek = "*", OnStartupOrder = 0}.InsertEvent();
            // The minute is picked once per call in the range 5 to 53, since Next(49) gives 0 to
            // 48, so separate installations tend to get different minutes past 4.
            new ScheduledEvent("restartterminal")                   { CrontabEnabled = true,  Minute = (5 + new Random().Next(49)).ToString(), Hour = "4", DayOfMonth = "*", Month = "*", DayOfWeek = "*", OnStartupOrder = 0}.InsertEvent();
            new ScheduledEvent("poweroff")                          { CrontabEnabled = false, Minute = "0",     Hour = "0",    DayOfMonth = "*", Month = "*", DayOfWeek = "*", OnStartupOrder = 0}.InsertEvent();
            new ScheduledEvent("cleantables")                       { CrontabEnabled = false, Minute = "0",     Hour = "0",    DayOfMonth = "*", Month = "*", DayOfWeek = "*", OnStartupOrder = 1}.InsertEvent();
            new ScheduledEvent("subjectschanged")                   { CrontabEnabled = false, Minute = "0",     Hour = "0",    DayOfMonth = "*", Month = "*", DayOfWeek = "*", OnStartupOrder = 0}.InsertEvent();
            new ScheduledEvent("whitelistchanged")                  { CrontabEnabled = false, Minute = "0",     Hour = "0",    DayOfMonth = "*", Month = "*", DayOfWeek = "*", OnStartupOrder = 0}.InsertEvent();
            new ScheduledEvent("alarmschanged")                     { CrontabEnabled = false, Minute = "0",     Hour = "0",    DayOfMonth = "*", Month = "*", DayOfWeek = "*", OnStartupOrder = 0}.InsertEvent();
            new ScheduledEvent("reasonschanged")                    { CrontabEnabled = false, Minute = "0",     Hour = "0",    DayOfMonth = "*", Month = "*", DayOfWeek = "*", OnStartupOrder = 0}.InsertEvent();
            new ScheduledEvent("holidayschanged")                   { CrontabEnabled = false, Minute = "0",     Hour = "0",    DayOfMonth = "*", Month = "*", DayOfWeek = "*", OnStartupOrder = 0}.InsertEvent();
            new ScheduledEvent("GTLconfigurationchanged")           { CrontabEnabled = false, Minute = "0",     Hour = "0",    DayOfMonth = "*", Month = "*", DayOfWeek = "*", OnStartupOrder = 4}.InsertEvent();
            new ScheduledEvent("GTLemployeeschanged")               { CrontabEnabled = false, Minute = "0",     Hour = "0",    DayOfMonth = "*", Month = "*", DayOfWeek = "*", OnStartupOrder = 0}.InsertEvent();
            new ScheduledEvent("GTLentitieschanged")                { CrontabEnabled = false, Minute = "0",     Hour = "0",    DayOfMonth = "*", Month = "*", DayOfWeek = "*", OnStartupOrder = 0}.InsertEvent();
            new ScheduledEvent("cleantemp")                         { CrontabEnabled = true,  Minute = "*/5",   Hour = "*",    DayOfMonth = "*", Month = "*", DayOfWeek = "*", OnStartupOrder = 6}.InsertEvent();
            new ScheduledEvent("registerterminal")                  { CrontabEnabled = false, Minute = "0",     Hour = "0",    DayOfMonth = "*", Month = "*", DayOfWeek = "*", OnStartupOrder = 0}.InsertEvent();
            new ScheduledEvent("HM3configurationchanged")           { CrontabEnabled = false, Minute = "0",     Hour = "0",    DayOfMonth = "*", Month = "*", DayOfWeek = "*", OnStartupOrder = 5}.InsertEvent();
            new ScheduledEvent("HM3deliverydownload")               { CrontabEnabled = false, Minute = "0",     Hour = "0",    DayOfMonth = "*", Month = "*", DayOfWeek = "*", OnStartupOrder = 0}.InsertEvent();
        }
    }

    #endregion
}
