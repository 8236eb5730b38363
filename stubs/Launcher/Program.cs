// Stand-in for the device's launcher program, which the terminal starts on exit to restart the
// application, restart the terminal or power it off: it writes what it was asked (its arguments)
// to the device log and exits. Nothing is restarted or powered off.
using System;
using System.IO;

namespace Launcher
{
    public static class Program
    {
        private const string LOG_FILE = "\\Flash Disk\\Logs\\Device.log";

        public static int Main(string[] args)
        {
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss} Launcher: {1}", DateTime.Now, string.Join(" ", args));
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
            return 0;
        }
    }
}
