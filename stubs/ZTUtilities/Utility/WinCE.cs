// Stand-in for the maker's operating-system helpers (restart, power off, exit): plain stand-ins
// that log the request, remember it for the launcher and end the program's message loop.
using System;
using System.Windows.Forms;
using ZTConfiguration;
using ZTUtilities.Logging;

namespace ZTUtilities.Utility
{
    public enum LauncherInvokeType
    {
        None,
        ApplicationRestart,
        TerminalRestart,
        TerminalPowerOff,
    }

    public static class WinCE
    {
        public static LauncherInvokeType LastLauncherInvocation { get; private set; }

        /// <summary>An error that left the program unable to go on, if one was recorded.</summary>
        public static Exception UnrecoverableException { get; set; }

        /// <summary>Command line for the launcher that carries out the last request.</summary>
        public static string LauncherArguments
        {
            get { return "/" + LastLauncherInvocation.ToString().ToLowerInvariant(); }
        }

        public static void RebootApplication()
        {
            Request(LauncherInvokeType.ApplicationRestart);
        }

        public static void RebootTerminal()
        {
            Request(LauncherInvokeType.TerminalRestart);
        }

        public static void PowerOffTerminal()
        {
            Request(LauncherInvokeType.TerminalPowerOff);
        }

        public static void ApplicationExit()
        {
            Request(LauncherInvokeType.None);
        }

        private static void Request(LauncherInvokeType type)
        {
            LastLauncherInvocation = type;
            LogWriter.WriteLogEntry("requested: " + (type == LauncherInvokeType.None ? "application exit" : type.ToString()) + "; the program ends", LogLevel.INFO, true);
            Application.Exit();
        }
    }

    /// <summary>Stand-in for the GPRS dial-up manager: there is no modem; start and stop are logged.</summary>
    public static class RASManager
    {
        public static void StartManager()
        {
            LogWriter.WriteLogEntry("RAS manager: no dial-up device, nothing started", LogLevel.INFO);
        }

        public static void StopManager()
        {
            LogWriter.WriteLogEntry("RAS manager stopped", LogLevel.INFO);
        }
    }
}
