// Stand-in for the maker's log writer: entries are queued and written by a background thread
// to the configured log file under \Flash Disk\Logs\.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using ZTConfiguration;
using ZTUtilities.WebServiceHandling;

namespace ZTUtilities.Logging
{
    public static class LogWriter
    {
        public const string LOG_DIRECTORY = @"\Flash Disk\Logs\";

        private static readonly Queue<string> pending = new Queue<string>();
        private static readonly object sync = new object();
        private static Thread logThread;
        private static bool stopping;
        private static string logFile;

        private const string DEFAULT_LOG_FILE = "IxmeTia.log";

        /// <summary>Level the program logs at (configuration SYSTEM / LOG_LEVEL); callers use it to choose how much detail to build.</summary>
        public static LogLevel CurrentLogLevel
        {
            get
            {
                try
                {
                    return (LogLevel)Configuration.GetValueAsEnum(ParametersSectionsName.SYSTEM, ParametersName.LOG_LEVEL, typeof(LogLevel));
                }
                catch (Exception)
                {
                    return LogLevel.DEBUG;
                }
            }
        }

        /// <summary>The log file: \Flash Disk\Logs\ and the name in the configuration (Globals / LogFileName), read once.</summary>
        public static string CurrentLogFile
        {
            get
            {
                if (logFile != null)
                    return logFile;
                string name = null;
                try
                {
                    name = Configuration.GetValue(SectionDef.Globals, ParamDef.LogFileName);
                }
                catch (Exception)
                {
                    // The configuration is not open yet: the default name is used for now.
                }
                if (string.IsNullOrEmpty(name))
                    return Path.Combine(LOG_DIRECTORY, DEFAULT_LOG_FILE);
                logFile = Path.Combine(LOG_DIRECTORY, Path.GetFileName(name));
                return logFile;
            }
        }

        public static void WriteLogEntry(string message)
        {
            WriteLogEntry(message, LogLevel.INFO, false);
        }

        public static void WriteLogEntry(string message, LogLevel level)
        {
            WriteLogEntry(message, level, false);
        }

        /// <summary>With immediate set, the entry and everything queued before it are written before returning.</summary>
        public static void WriteLogEntry(string message, LogLevel level, bool immediate)
        {
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] [{2}] {3}", DateTime.Now, level, Thread.CurrentThread.ManagedThreadId, message);
            lock (sync)
            {
                pending.Enqueue(line);
                if (immediate || stopping)
                {
                    Flush();
                    return;
                }
                EnsureThread();
                Monitor.Pulse(sync);
            }
        }

        public static void WriteLogEntry(string message, Exception ex)
        {
            WriteLogEntry(message + Environment.NewLine + DescribeException(ex), LogLevel.ERROR);
        }

        public static void WriteLogEntryUnexpectedException(Exception ex)
        {
            WriteLogEntryUnexpectedException(ex, null);
        }

        public static void WriteLogEntryUnexpectedException(Exception ex, string message)
        {
            WriteLogEntry("UNEXPECTED EXCEPTION " + (message ?? string.Empty) + Environment.NewLine + DescribeException(ex), LogLevel.ERROR);
        }

        public static void WriteLogEntryUnmanagedException(Exception ex)
        {
            WriteLogEntry("UNMANAGED EXCEPTION" + Environment.NewLine + DescribeException(ex), LogLevel.ERROR, true);
        }

        /// <summary>An exception that was expected and handled: logged at DEBUG only.</summary>
        public static void WriteLogEntrySilentException(Exception ex)
        {
            WriteLogEntry("silent exception: " + (ex == null ? "(null)" : ex.GetType().Name + ": " + ex.Message), LogLevel.DEBUG);
        }

        /// <summary>Logs a smart card response (result code and data as the object prints them).</summary>
        public static void WriteLogEntryAPDUResponse(object response)
        {
            WriteLogEntry("APDU response: " + (response == null ? "(null)" : response.ToString()), LogLevel.DEBUG);
        }

        /// <summary>Logs one web-service call: message, reply, address and each parameter with its value.</summary>
        public static void WriteLogEntryServletRequest(LogLevel level, string message, string response, string url, ParameterInfo[] parameters, object[] values)
        {
            string[] names = parameters == null ? new string[0] : Array.ConvertAll(parameters, p => p.Name);
            WriteLogEntryGenericWebRequest(level, message, response, url, names, values);
        }

        public static void WriteLogEntryGenericWebRequest(LogLevel level, string message, string response, string url, string[] parameterNames, object[] parameterValues)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(message);
            sb.AppendLine("url: " + url);
            AppendParameters(sb, parameterNames, parameterValues);
            sb.Append("response: " + response);
            WriteLogEntry(sb.ToString(), level);
        }

        public static void WriteLogEntryGenericWebException(LogLevel level, ZTWebServiceException ex, string url, string[] parameterNames, object[] parameterValues)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("web service exception (code " + (ex == null ? 0 : ex.Code) + ")");
            sb.AppendLine("url: " + url);
            AppendParameters(sb, parameterNames, parameterValues);
            sb.Append(DescribeException(ex));
            WriteLogEntry(sb.ToString(), level);
        }

        /// <summary>Writes what is queued and ends the writer thread; later entries are written directly.</summary>
        public static void StopLogThread()
        {
            Thread t;
            lock (sync)
            {
                stopping = true;
                Monitor.PulseAll(sync);
                t = logThread;
                logThread = null;
            }
            if (t != null && t != Thread.CurrentThread)
                t.Join(5000);
            lock (sync)
            {
                Flush();
            }
        }

        private static void AppendParameters(StringBuilder sb, string[] names, object[] values)
        {
            if (values == null)
                return;
            for (int i = 0; i < values.Length; i++)
            {
                string name = names != null && i < names.Length ? names[i] : "param" + i;
                sb.AppendLine("  " + name + " = " + (values[i] == null ? "(null)" : values[i].ToString()));
            }
        }

        private static string DescribeException(Exception ex)
        {
            if (ex == null)
                return "(no exception)";
            StringBuilder sb = new StringBuilder();
            for (Exception e = ex; e != null; e = e.InnerException)
            {
                sb.AppendLine(e.GetType().FullName + ": " + e.Message);
                if (e.StackTrace != null)
                    sb.AppendLine(e.StackTrace);
            }
            return sb.ToString().TrimEnd();
        }

        private static void EnsureThread()
        {
            if (logThread != null)
                return;
            logThread = new Thread(Run) { IsBackground = true, Name = "LogWriter" };
            logThread.Start();
        }

        private static void Run()
        {
            lock (sync)
            {
                while (!stopping)
                {
                    Flush();
                    Monitor.Wait(sync, 1000);
                }
            }
        }

        // Called with sync held.
        private static void Flush()
        {
            if (pending.Count == 0)
                return;
            try
            {
                Directory.CreateDirectory(LOG_DIRECTORY);
                using (StreamWriter w = new StreamWriter(CurrentLogFile, true, Encoding.UTF8))
                {
                    while (pending.Count > 0)
                        w.WriteLine(pending.Dequeue());
                }
            }
            catch (Exception)
            {
                // The log folder cannot be written: the entries are dropped rather than stopping the program.
                pending.Clear();
            }
        }
    }
}
