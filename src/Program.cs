/*
 * Starts the application full-screen with the soft input panel hidden, loads its data and runs the
 * main form. Any exception is written to the log and shown as a modal splash message. The log
 * thread is stopped in every case. If the main form did not report a start, full-screen is
 * switched off and explorer.exe is launched when it is not already running, so the device gets its
 * shell back.
 */
using System;
using System.Windows.Forms;
using CommonUtilities.OS;
using ZTUtilities.Logging;
using ZTUtilities.VersioningControl;

namespace IxmeTia
{
    static class Program
    {
        [MTAThread]
        static void Main(string[] args)
        {
            bool applicationStarted = false;

            try
            {
                FullScreenEngine.SetFullScreen(true);
                Sip.HideSip_Forced();

                // True only when the first argument is exactly "-r"; no arguments or any other
                // first argument gives false.
                AppsLoader.LoadApplicationData(((args.Length > 0) && (args[0] == "-r")));

                applicationStarted = AppsLoader.RunMainForm();
            }
            catch (Exception exc)
            {
                LogWriter.WriteLogEntryUnmanagedException(exc);

                // Show a Splash Screen
                var ss = new SplashScreen();
                ss.PopupText("An unrecoverable error has occourred." + "\n" + "Please restart the terminal." + "\n" + "Contact assistance if error persists.");
                ss.MakeAsDialog();
            }
            finally
            {
                // Stop logThread
                LogWriter.StopLogThread();

                // If the application did not start, we've got to reset the explorer to it's original state
                if (!applicationStarted)
                {
                    Sip.HideSip_Forced();
                    FullScreenEngine.SetFullScreen(false);

                    if (!CommonUtilities.ProcessManager.IsProcessRunning("explorer.exe"))
                    {
                        System.Diagnostics.Process.Start("explorer.exe", string.Empty);
                    }
                }
            }
        }        
    }
}
