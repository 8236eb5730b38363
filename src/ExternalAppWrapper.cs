/*
 * Launches, stops and feeds two external applications installed on the flash disk, each selected
 * by an ExtApp value that maps to a launcher path, version file, process name and window name. At
 * startup an app is started only if its launcher exists and its version file reports at least the
 * required minimum. After a badge read, LaunchExtAppPostBadge starts the app and then leaves the
 * badge record and the terminal ID in a text file under \Temp named after the app's window.
 * KillProcesses stops both apps by process name.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using CommonUtilities;

using ZTConfiguration;
using ZTUtilities;
using ZTUtilities.Logging;

namespace IxmeTia
{
    public class ExternalAppWrapper
    {
        private const string MENSA_WEB_WINDOW = "MensaWeb";
        private const string WORKFLOW_WINDOW = "Workflow";

        /// <summary>
        /// Versions are compared as strings, so they must keep the two-digit, zero-padded NN.NN.NN
        /// form for the ordering to hold.
        /// </summary>
        private const string MENSA_WEB_MIN_VERSION = "02.06.00";
        private const string WORKFLOW_MIN_VERSION = "01.02.00";

        private const string MENSA_WEB_ROOT_DIR = @"\Flash Disk\MensaWebAT\";
        private const string WORKFLOW_ROOT_DIR = @"\Flash Disk\WorkflowAT\";

        private const string MENSA_WEB_LAUNCHER_PATH = @"\Flash Disk\MensaWebAT\MensaWeb.exe";
        private const string WORKFLOW_LAUNCHER_PATH = @"\Flash Disk\WorkflowAT\Workflow.exe";

        private const string MENSA_WEB_PROCESSNAME = "MensaWebAT.exe";
        private const string WORKFLOW_PROCESSNAME = "HRTotem_Workflow.exe";

        private const string APP_VERSION_FILE = "app.version";

        public static bool ExternalAppExists(ExtApp extApp)
        {
            return File.Exists(GetLauncherFullPath(extApp));
        }

        public static void LaunchAllAtStartup()
        {
            string smin, scurr;
            
            // The version strings from CheckAppVersion are not needed here; the out variables only
            // satisfy the signature. Each app is checked on its own, so one can start while the
            // other does not.
            if(ExternalAppExists(ExtApp.MensaWeb) && CheckAppVersion(ExtApp.MensaWeb, out smin, out scurr) )
                LaunchApp(ExtApp.MensaWeb);

            if (ExternalAppExists(ExtApp.Workflow) && CheckAppVersion(ExtApp.Workflow, out smin, out scurr))
                LaunchApp(ExtApp.Workflow);
        }

        public static void KillProcesses()
        {
            ProcessManager.KillProcessByName(MENSA_WEB_PROCESSNAME);
            ProcessManager.KillProcessByName(WORKFLOW_PROCESSNAME);
        }

        public static bool LaunchExtAppPostBadge(ExtApp extApp, string formattedBadgeRecord)
        {
            // The message file is written only once the launch has reported success.
            if (!LaunchApp(extApp))
            {
                return false;
            }

            SendMessageToWindow(extApp, formattedBadgeRecord);

            return true;
        }

        public static bool CheckAppVersion(ExtApp extApp, out string minVersion, out string currentVersion)
        {
			// Kept in quotes; currentVersion keeps this value whenever no valid version could be
			// read, and minVersion stays empty for an unmapped app.
			string unknown = "\"unknown\"";
			
			minVersion = string.Empty;
			currentVersion = unknown;

			string pathversion;
            switch (extApp)
            {
                case ExtApp.MensaWeb:
                    pathversion = Path.Combine(MENSA_WEB_ROOT_DIR, APP_VERSION_FILE);
                    minVersion = MENSA_WEB_MIN_VERSION;
                    break;
                case ExtApp.Workflow:
                    pathversion = Path.Combine(WORKFLOW_ROOT_DIR, APP_VERSION_FILE);
                    minVersion = WORKFLOW_MIN_VERSION;
                    break;
                default:
                    return false;
            }

            // A missing version file counts as out of date, so LaunchAllAtStartup will not start
            // that app.
            if (!File.Exists(pathversion))
            {
                // Si no existe archivo de versiones, informar desactualizado
                return false;
            }

            using (StreamReader r = new StreamReader(pathversion))
            {
                // Trailing line breaks are trimmed, so a file holding "02.07.01" followed by CR LF
                // reads as "02.07.01".
                currentVersion = r.ReadToEnd().TrimEnd('\r','\n');
            }

            // Text without the two-digit groups in the shape of 02.06.00 is reported as unknown
            // and rejected.
            if(!Regex.IsMatch(currentVersion, @"[0-9][0-9].[0-9][0-9].[0-9][0-9]"))
            {
				currentVersion = unknown;
				return false;
			}

            // Works because each field has two digits: "02.07.01" sorts after "02.06.00" for
            // MensaWeb and passes, while "01.01.09" sorts before "01.02.00" for Workflow and
            // fails.
            return currentVersion.CompareTo(minVersion) >= 0;
        }

#region Private methods

        private static bool LaunchApp(ExtApp extApp)
        {

            try
            {
                // Any exception from the launch is logged with the app name and reported as false,
                // so callers only see the return value.
                return AppsLoader.RunExternalApplication(GetLauncherFullPath(extApp), string.Empty, false, 5000, false);
            }
            catch (Exception exc)
            {
				ExceptionManager.ManageClassException(exc, "Error launching " + extApp);
                return false;
            }
        }

        private static string GetLauncherFullPath(ExtApp extApp)
        {
            switch(extApp)
            {
                case ExtApp.MensaWeb:
                    return MENSA_WEB_LAUNCHER_PATH;
                case ExtApp.Workflow:
                    return WORKFLOW_LAUNCHER_PATH;
                default:
                    // Unmapped values yield an empty path, which File.Exists reports as absent.
                    return string.Empty;
            }
        }

        private static string GetProcessName(ExtApp extApp)
        {
            switch (extApp)
            {
                case ExtApp.MensaWeb:
                    return MENSA_WEB_PROCESSNAME;
                case ExtApp.Workflow:
                    return WORKFLOW_PROCESSNAME;
                default:
                    return string.Empty;
            }
        }

        private static string GetWindowName(ExtApp extApp)
        {
            switch(extApp)
            {
                case ExtApp.MensaWeb:
                    return MENSA_WEB_WINDOW;
                case ExtApp.Workflow:
                    return WORKFLOW_WINDOW;
                default:
                    return string.Empty;
            }
        }

        private static void SendMessageToWindow(ExtApp extApp, string message)
        {
            string messageFile = "\\Temp\\" + GetWindowName(extApp) + ".txt";

            // Creating the writer replaces any earlier file of the same name; line one is the
            // badge record, line two the configured terminal ID. Errors while writing are logged,
            // not rethrown.
            using (StreamWriter sw = new StreamWriter(messageFile))
            {
                try
                {
                    sw.WriteLine(message);
                    sw.WriteLine(Configuration.GetValue(SectionDef.COMMON, ParamDef.TERMINAL_ID));
                }
                catch (Exception exc)
                {
                    LogWriter.WriteLogEntryUnexpectedException(exc, "Error writing badge file for " + extApp );
                }
            }
        }

#endregion
        
    }
}
