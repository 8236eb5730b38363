// Stand-in helper: what the plain device stand-ins do (relays, volume, clock, printers) is
// written to a device log so that it can be seen.
using System;
using System.IO;

namespace CommonUtilities
{
    internal static class DeviceLog
    {
        private const string LOG_FILE = "\\Flash Disk\\Logs\\Device.log";

        private static readonly object _lock = new object();

        public static void Write(string message)
        {
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}", DateTime.Now, message);
            lock (_lock)
            {
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(LOG_FILE));
                    File.AppendAllText(LOG_FILE, line + Environment.NewLine);
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }
    }
}
