// Stand-in for the maker's thread manager: the program-wide flag that asks background work to
// pause while a window that needs the terminal's full attention is shown.
using ZTConfiguration;
using ZTUtilities.Logging;

namespace ZTUtilities.ThreadManager
{
    public static class ZTThread
    {
        private static volatile bool suspended;

        public static bool Suspended
        {
            get { return suspended; }
            set
            {
                if (suspended != value)
                    LogWriter.WriteLogEntry("background threads " + (value ? "suspended" : "resumed"), LogLevel.DEBUG);
                suspended = value;
            }
        }
    }
}
