// Stand-in for the maker's exception handler: logs an exception caught by a class, with context.
using System;
using ZTUtilities.Logging;

namespace ZTUtilities
{
    public static class ExceptionManager
    {
        public static void ManageClassException(Exception ex)
        {
            ManageClassException(ex, null);
        }

        public static void ManageClassException(Exception ex, string message)
        {
            LogWriter.WriteLogEntryUnexpectedException(ex, message);
        }
    }
}
