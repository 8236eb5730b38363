using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

using CommonUtilities.Localization;
using ZTConfiguration;
using ZTGraphicLib.Controls;
using ZTUtilities.ThreadManager;

using ZTUtilities.Logging;
using ZTUtilities;

namespace IxmeTia.HostApplication {
    public class ZTWindowsManager {
        #region Delegates
        public delegate void CancelWaitingDelegate();
        #endregion

        #region Private Members
        /// <summary>
        /// Host root control
        /// </summary>
        private ZTUserControlBase hostContainer;

        /// <summary>
        /// Current window instance
        /// </summary>
        private ZTBaseWindow currentWindow;

        /// <summary>
        /// Waiting window instance
        /// </summary>
        private ZTWaitingWindow waitingWindow;
        #endregion

        #region Public Methods
        /// <summary>
        /// Component's constructor
        /// </summary>
        /// <param name="hostContainer">Host root control.</param>
        public ZTWindowsManager(ZTUserControlBase hostContainer) {
            this.hostContainer = hostContainer;

            //Waiting window creation
            this.waitingWindow = new ZTWaitingWindow();
            // One waiting overlay is created per manager and kept hidden. It is shown and hidden
            // for every window rather than recreated.
            this.hostContainer.Controls.Add(this.waitingWindow);
            this.waitingWindow.Hide();
        }

        /// <summary>
        /// Window viewing management.
        /// </summary>
        /// <param name="windowType">Window's type to view.</param>
        /// <param name="language">Window's language.</param>
        /// <param name="parameters">Window's parameters.</param>
        /// <returns>Returns true if operation is successfull, false otherwise</returns>
        public bool ShowWindow(Type windowType, string language, object[] parameters) {
            try {

                //Type's check
                if (!windowType.IsSubclassOf(typeof(ZTBaseWindow))) {
                    throw new ArgumentException("The window type must inherit ZTBaseWindow");
                }

                //Creating the window instance
                if (parameters == null) {
                    // A null parameter array becomes empty, so only the language is passed and the
                    // window needs a constructor taking just a string.
                    parameters = new object[0];
                }

                List<object> parameterList = new List<object>(parameters);
                // The language is always the first constructor argument, ahead of the caller's
                // parameters.
                parameterList.Insert(0, language);

                // The constructor is matched on the exact runtime types of the arguments. A null
                // parameter makes GetType throw, which lands in the catch and returns false.
                IEnumerable<Type> types = (from par in parameterList
                                           select par.GetType());

                ConstructorInfo ci = windowType.GetConstructor(types.ToArray());
                if (ci == null) {
                    throw new ArgumentException(string.Format("Cannot find the class '{0}' contructor.", windowType.ToString()));
                }

                // The dictionary is loaded before construction so the new window's constructor
                // already sees its language. Every failure path below reloads the current window's
                // language.
                Localize.UploadDictionary(language);
                ZTBaseWindow windowInstance = ci.Invoke(parameterList.ToArray()) as ZTBaseWindow;
                windowInstance.Transparent = true;

                #region Adding events
                //Subscribing events managers
                windowInstance.NewWindowRequested += new ShowWindowEventHandler(ZTWindowsManager_OnNewWindowRequested);
                windowInstance.TimeoutOccured += new ShowWindowEventHandler(windowInstance_TimeoutOccured);

                //Subscribing events for waiting managing
                windowInstance.StartWaiting += new EventHandler(currentWindow_StartWaiting);
                windowInstance.StopWaiting += new EventHandler(currentWindow_StopWaiting);
                #endregion

                //Instance's adding in host controls
                this.hostContainer.Controls.Add(windowInstance);
                // Translate runs after the window is added to the host.
                windowInstance.Translate();

                //Showing the window
                if (!windowInstance.ProcessData()) {
                    windowInstance.Close();

                    if (currentWindow != null) {
                        Localize.UploadDictionary(currentWindow.Language);
                        ZTThread.Suspended = currentWindow.NeedThreadsSuspended;
                    }

                    LogWriter.WriteLogEntry(string.Format("{0}.ProcessData has failed", windowType.Name), LogLevel.Debug);
                    return false;
                }

                // Thread suspension follows the new window's need before it becomes visible.
                ZTThread.Suspended = windowInstance.NeedThreadsSuspended;
                windowInstance.Show();
                windowInstance.BringToFront();
                windowInstance.Focus();

                //Current window update
                this.currentWindow = windowInstance;
                LogWriter.WriteLogEntry("Open window success: " + windowType.Name, LogLevel.Debug);

                return true;
            }
            catch (Exception ex) {

                // Same restore as a failed ProcessData, so an exception never leaves the new
                // language or suspension state active.
                if (currentWindow != null) {
                    Localize.UploadDictionary(currentWindow.Language);
                    ZTThread.Suspended = currentWindow.NeedThreadsSuspended;
                }

                ExceptionManager.ManageClassException(ex, "Open window error: " + windowType.Name);
                return false;
            }
        }

        /// <summary>
        /// Sends a KeyDown event to the current window
        /// </summary>
        /// <param name="e">UI keyboard event's arguments.</param>
        public void SendKeyDownToWindow(KeyEventArgs e) {
            currentWindow.HandleKeyDown(e);
        }
        #endregion

        #region Waiting Window Management
        /// <summary>
        /// Waiting's show
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="args">Arguments' event.</param>
        private void currentWindow_StartWaiting(object sender, EventArgs args) {
            // DoEvents lets the overlay paint before the caller continues its blocking work on the
            // UI thread.
            this.waitingWindow.Show();
            this.waitingWindow.BringToFront();

            //Graphics processing
            Application.DoEvents();
        }

        /// <summary>
        /// Waiting's hide
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="args">Arguments' event.</param>
        private void currentWindow_StopWaiting(object sender, EventArgs args) {
            this.waitingWindow.Hide();
        }
        #endregion

        #region New Window Management
        /// <summary>
        /// Timeout event occurrence.
        /// </summary>
        /// <param name="sender">Sender instance.</param>
        /// <param name="e">Event's arguments.</param>
        private void windowInstance_TimeoutOccured(ZTBaseWindow sender, ShowWindowEventArgs e) {
            // Captured before ShowWindow, because a successful call replaces currentWindow with
            // the new window.
            ZTBaseWindow precWindow = this.currentWindow;
            // Disabled while the next window is built and re-enabled only if it cannot be shown.
            sender.DisableWindow();

            if (!ShowWindow(e.NewWindowType, e.NewWindowLanguage, e.NewWindowParams)) {
                sender.ResumeWindow();
                return;
            }

            //Window release
            if (this.hostContainer.Controls.Contains(precWindow)) {
                this.hostContainer.Controls.Remove(precWindow);
            }

            precWindow.Close();
            this.hostContainer.Controls.Remove(sender);
            sender.Close();
        }

        /// <summary>
        /// Whenever a new window instance must be shown
        /// </summary>
        /// <param name="sender">Event's sender.</param>
        /// <param name="e">Arguments class of the event.</param>
        private void ZTWindowsManager_OnNewWindowRequested(ZTBaseWindow sender, ShowWindowEventArgs e) {
            // Disabling stops input to the sender while the new window is built. If that fails,
            // the sender resumes and stays current.
            sender.DisableWindow();
            if (!ShowWindow(e.NewWindowType, e.NewWindowLanguage, e.NewWindowParams)) {
                sender.ResumeWindow();
                return;
            }

            // The sender is removed and closed only after the new window is shown, so the host
            // never goes without a visible window.
            this.hostContainer.Controls.Remove(sender);
            sender.Close();
        }
        #endregion
    }
}
