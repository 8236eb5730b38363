/*
 * Brings the terminal application up and shuts it down. LoadApplicationData prepares folders, the
 * SQLite database, parameters, tables, localisation, graphics and licences. It then writes an INI
 * file for the Lite engine and may start it, starts background services, and sets the public
 * feature flags and the window type to open. RunMainForm must be called afterwards: it reads the
 * shared static state (splash screen, loadingException, windowToLaunch, languageToLaunch), runs
 * the main form until it closes, then stops services, closes the database and may start the
 * launcher. RunExternalApplication with hideMainForm and WaitForActivation use the main form, so
 * they need RunMainForm to have created it first.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Web.Services;
using System.Windows.Forms;
using SQLiteDBManager;
using IxmeTia.Applications.Config;
using IxmeTia.Applications.TandA;
using IxmeTia.Applications.HM3;
using IxmeTia.Interfaces.TandA.ClassDBWrappers;
using ZTTransactions.Classes;
using IxmeTia.Licensing;
using ZTConfiguration;
using ZTGraphicLib.Controls.AlphaBlend;
using ZTGraphicLib.GraphicsObjects;
using ZTUtilities;
using ZTUtilities.Crontab;
using ZTUtilities.Logging;
using ZTUtilities.Utility;
using ZTUtilities.VersioningControl;
using IxmeTia.Interfaces.GTL.ClassDBWrappers;
using IxmeTia.Interfaces.HM3.ClassDBWrappers;
using CommonUtilities;
using CommonUtilities.OS;
using CommonUtilities.Localization;
using CommonUtilities.BSP;

namespace IxmeTia
{
	/// <summary>
	/// Static holder for the start-up and shut-down sequence; all of its state is static and shared
	/// between LoadApplicationData, RunMainForm and the helpers below.
	/// </summary>
	public class AppsLoader
	{
		/// <summary>
		/// Passed to the main form together with the window type; it stays empty unless wizard mode
		/// sets it to "do-not-localize".
		/// </summary>
		private static string languageToLaunch = string.Empty ;
		/// <summary>
		/// Splash screen shown during loading; RunMainForm replaces it with fresh instances so the
		/// closing and error messages have a live screen to write to.
		/// </summary>
		private static SplashScreen scr;
		/// <summary>
		/// Set by CheckVersion when a database upgrade fails or the database is newer than the
		/// application; when true, services are not started and RunMainForm returns false without
		/// opening the main form.
		/// </summary>
		private static bool loadingException = false;
		/// <summary>
		/// Created only in RunMainForm; RunExternalApplication with hideMainForm, proc_Exited and
		/// WaitForActivation dereference it.
		/// </summary>
		private static ZTMainForm mainFrm;
		/// <summary>
		/// Window type for the main form: HM3DeliveryUI or WizardUI when chosen during loading,
		/// otherwise RunMainForm fills in TandAMainUI.
		/// </summary>
		private static Type windowToLaunch;

		/// <summary>
		/// Feature flags computed by LoadApplicationData and read elsewhere; each starts false and
		/// keeps its value when no branch below assigns it.
		/// </summary>
		public static bool OkEDENRED = false;
		public static bool OkRemoteReaders = false;
		public static bool OkTandA = false;
		public static bool IsDedicatedHM3reservation = false;
		public static bool IsDedicatedGTLtransaction = false;
		public static bool OkHM3Delivery = false;
		public static bool OkLiteEngine = false;
		/// <summary>
		/// Filled from the Lite configuration file only when the Lite process is found running; it
		/// stays null otherwise.
		/// </summary>
		internal static LiteEngine.LiteConfiguration LiteEngineConfig = null;

		/// <summary>
		/// Runs every start-up step in order on the calling thread, pumping messages so the splash
		/// screen can repaint; after a version error it leaves loadingException set and skips the
		/// services but still finishes the remaining steps.
		/// </summary>
		public static void LoadApplicationData ( bool isRestart )
		{
			Thread.CurrentThread.Name = "main";
			Application.DoEvents () ;

			scr = new SplashScreen () ;
			AssemblyInformation.SetMainAssemblyInformation ( System.Reflection.Assembly.GetExecutingAssembly () );
			
			scr.PopupText ( string.Format ( "{0}\n{1}\n{2}\nStarting Application ...", AssemblyInformation.MainApplicationDisplayNameVersion, BspVersion.Version, BspId.GetUniqueId () ) );

			// Folders are ensured before anything writes to them; the temp folder is deleted at
			// shutdown and recreated here on each start.
			Paths.CheckFolder(ConstantValues.Cvd.DIR_APP_DB);
			Paths.CheckFolder(ConstantValues.Cvd.DIR_APP_TEMP);
			Paths.CheckFolder(ConstantValues.Cvd.DIR_APP_LOGO);
			Paths.CheckFolder ( "\\Flash Disk\\Logs" );
			Paths.CheckFolder(ConstantValues.Cvd.DIR_APP_EXPORT);
			Paths.CheckFolder ( "\\Flash Disk\\Startup" );
			BspFormFactor.UploadFormFactor () ;
			
			// creazione database e caricamento parametri
			SQLiteDatabase.CreateDbFile();
			// The database file must exist before parameters are loaded; parameters are then
			// loaded, definitions added, values imported from a file and a delta backup written,
			// in that order.
			StaticValues.StaticValuesDefintions.CreateList () ;
			Configuration.LoadParameters() ;
			ParametersDefinitions.AddParameters() ;
			Configuration.ImportParametersFromFile () ;
			Configuration.CreateDeltaParamsFile ( ConstantValues.Cvd.PARAMS_DELTA_BACKUP_FILE );

			LogWriter.WriteLogEntry(String.Format("##### {0} BSP [{1}] UID [{2}] {3}", AssemblyInformation.MainApplicationDisplayNameVersion, BspVersion.Version, BspId.GetUniqueId(), BspId.GetTerminalModel()), LogLevel.DEBUG);
			LogWriter.WriteLogEntry(string.Format("SQLite [{1}] Interop [{2}] database ({0})", SQLiteDatabasePaths.GetConnectionString(), System.Data.SQLite.SQLiteConnection.SQLiteVersion, System.Data.SQLite.SQLiteConnection.InteropVersion ), LogLevel.INFO ) ;

			// Volume, brightness and idle timeouts are applied from the just-loaded TERMINAL
			// parameters; the power-on brightness is also handed to the BSP power layer.
			Volume.SetVolume ( Configuration.GetValueAsInt ( ParametersSectionsName.TERMINAL , ParametersName.TERM_VOLUME_LEVEL ) ) ;
			PowerManagement.SetBrightnessLevels ( Configuration.GetValueAsInt ( ParametersSectionsName.TERMINAL , ParametersName.TERM_BRIGHTNESS_POWER_ON ), Configuration.GetValueAsInt ( ParametersSectionsName.TERMINAL , ParametersName.TERM_BRIGHTNESS_POWER_OFF ) ) ;
			PowerManagement.SetUserIdleTimeouts ( Configuration.GetValueAsInt ( ParametersSectionsName.TERMINAL , ParametersName.TERM_DISPLAY_OFF_TIME ), Configuration.GetValueAsInt ( ParametersSectionsName.TERMINAL , ParametersName.TERM_BLIGHT_OFF_TIME ) ) ;
			BspPowerManagement.SetCurrentPowerOnBrightness ( Configuration.GetValueAsInt ( ParametersSectionsName.TERMINAL , ParametersName.TERM_BRIGHTNESS_POWER_ON ) ) ;
			PowerManagement.ChangePowerState ( true ) ;
			Sip.HideSip () ;

			// SQL statement logging is hooked only when the configured level ranks above VERBOSE
			// in LogLevel order; only non-error notifications are written, at SQL level.
			if ( ( LogLevel ) Configuration.GetValueAsEnum ( ParametersSectionsName.SYSTEM, ParametersName.LOG_LEVEL, typeof (LogLevel ) ) > LogLevel.VERBOSE )
				SQLiteDatabase.QueryCommandNotify += delegate ( string mess, bool isError )
				{
					if (!isError)
						LogWriter.WriteLogEntry ( mess, LogLevel.SQL ) ;
				};
			
			SysTime.SystemTimeChangedEvent += delegate ( int diff_sec, int rtt_msec )
			{
				// The custom format prints a sign for non-zero differences, e.g. 5 gives "+5", -3
				// gives "-3" and 0 gives "0"; the round-trip part is appended only when rtt_msec
				// is positive.
				LogWriter.WriteLogEntry(string.Format("System time changed: difference {0:+#;-#;0} secs", diff_sec) + (rtt_msec > 0 ? string.Format(", round trip time {0} msecs", rtt_msec) : string.Empty) , LogLevel.DEBUG) ;
			};

			Localize.LanguageDictionaryChangedNotification += delegate(string message, bool isInfo)
			{
				// Informational dictionary notifications are logged at VERBOSE, all others at
				// WARNING.
				LogWriter.WriteLogEntry(message, isInfo ? LogLevel.VERBOSE : LogLevel.WARNING ) ;
			} ;

			//inserimento default tabelle
			CreateTables();
			// The version table is created just before CheckVersion, which reads and writes it;
			// CheckVersion may reload parameters, and the language is read only after it, so a
			// reload during an upgrade is seen.
			IxmeTiaVersion.CreateVersionTable () ;
			CheckVersion () ;
			
			MaintenanceUsers.InsertDefaultUsers () ;
			
			Localize.SetTerminalLanguage ( Configuration.GetValue ( ParametersSectionsName.TERMINAL, ParametersName.TERM_LANGUAGE ) );
			Localize.UploadDictionary () ;
			LogWriter.WriteLogEntry("Loaded dictionary " + Configuration.GetValue ( ParametersSectionsName.TERMINAL, ParametersName.TERM_LANGUAGE ), LogLevel.INFO);

			LoadGraphic () ;

			ApplicationInfoDictionary.LoadDictionaryFromDB();

			// Module licences and licences are loaded here because the feature checks further down
			// query them.
			ApplicationModuleLicense.LoadAllGenericModules () ;
			License.LoadLicenses () ;

			ZTUtilities.Utility.RASManager.StartManager () ;

			// Remote readers are configurable only on X900 and X851; Q80 forces them off, and any
			// other form factor leaves OkRemoteReaders as it was.
			switch ( BspFormFactor.GetFormFactor () )
			{
				case FormFactors.X900:
				case FormFactors.X851:
					OkRemoteReaders = Configuration.GetValueAsBool ( ParametersSectionsName.REMOTE_READERS, ParametersName.RR_ENABLED ) ;
					break ;
				case FormFactors.Q80:
					OkRemoteReaders = false;
					break ;
			}

			// creazione configurazione e caricamento di Lite
			Directory.CreateDirectory(ConstantValues.Cvd.LITE_DATA_PATH);
			#region BEGIN SCRIVE IL FILE INI PER LITE NEL PATH
			// When the Lite main program exists the settings go to the patch file, otherwise to
			// the configuration file; either way the file is overwritten, since append is false.
			string iniFilename = File.Exists(ConstantValues.Cvd.LITE_MAIN_PRG) ? ConstantValues.Cvd.LITE_PATCH_FILE : ConstantValues.Cvd.LITE_CONFIG_FILE;
			StreamWriter sw_l = new StreamWriter ( iniFilename, false );

			string Language ;
			// "ENG" maps to English, "ITA" to Italiano, and any other code, including an empty
			// one, to English.
			switch (Configuration.GetValue( ParametersSectionsName.TERMINAL, ParametersName.TERM_LANGUAGE ))
			{
				case "ENG":
					Language = "English";
					break;

				case "ITA":
					Language = "Italiano";
					break;

				default:
					Language = "English";
					break;
			}
			int logLevel;
			// Maps the current log level to the number written for Lite: DEBUG gives 3, INFO and
			// WARNING give 1, VERBOSE and SQL give 0, any other level gives 2.
			switch ( LogWriter.CurrentLogLevel )
			{
				case LogLevel.DEBUG:
					logLevel = 3;
					break;

				case LogLevel.INFO:
				case LogLevel.WARNING:
					logLevel = 1;
					break;

				case LogLevel.VERBOSE:
				case LogLevel.SQL:
					logLevel = 0;
					break;

				default:
					logLevel = 2;
					break;
			}

			sw_l.WriteLine ( "[System]" ) ;
			sw_l.WriteLine ( "RunAsService=3" ) ;
			sw_l.WriteLine ( "ShowMessAsService=0" ) ;
			sw_l.WriteLine ( "Language=" + Language ) ;
			sw_l.WriteLine ( "LogLevel=" + logLevel ) ;

			sw_l.WriteLine ( "[Ethernet]" ) ;
			// Network values are read from the live interface at start-up, so the file reflects
			// the settings in use at that moment; TermID is the default terminal name from the
			// BSP.
			sw_l.WriteLine ( "DHCP=" + ( NetworkInterfacesInfo.DhcpEnabled ? "1" : "0" ) ) ;
			sw_l.WriteLine ( "IPAddress=" + NetworkInterfacesInfo.IpAddress ) ;
			sw_l.WriteLine ( "Subnet=" + NetworkInterfacesInfo.SubnetMask ) ;
			sw_l.WriteLine ( "Gateway=" + NetworkInterfacesInfo.DefaultGateway ) ;
			sw_l.WriteLine ( "Primary_DNS=" + NetworkInterfacesInfo.PrimaryDns ) ;
			sw_l.WriteLine ( "Secondary_DNS=" + NetworkInterfacesInfo.SecondaryDns ) ;
			sw_l.WriteLine ( "TermID=" + BspId.GetDefaultTerminalName () ) ;
			sw_l.WriteLine ( "Protocol=0" ) ;

			sw_l.WriteLine ( "[TimeSettings]" ) ;
			sw_l.WriteLine ( "UseNTP=0" ) ;
			sw_l.WriteLine ( "AutoDayLightSavingTime=1" ) ;

			sw_l.WriteLine ( "[GPRS]" ) ;
			sw_l.WriteLine ( "Enabled=0" ) ;
			sw_l.WriteLine ( "PPPEnabled=0" ) ;

			sw_l.WriteLine ( "[Printer]" ) ;
			sw_l.WriteLine ( "Enabled=0" ) ;

			sw_l.WriteLine ( "[AccessControl]" ) ;
			sw_l.WriteLine ( "PinOnly=0" ) ;
			sw_l.WriteLine ( "Rs485Type=0" ) ;

			sw_l.WriteLine ( "[TimeAttendance]" ) ;
			sw_l.WriteLine ( "DirMode=5" ) ;
			sw_l.WriteLine ( "MaxPendingRecord=0" ) ;

			sw_l.Close () ;
			LogWriter.WriteLogEntry("created Lite configuration file (" + iniFilename + ")", LogLevel.VERBOSE);
			#endregion END
			// Lite is started only when configured and its program is present; a process already
			// running under that name is reused rather than started again.
			if ( Configuration.GetValueAsBool ( ParametersSectionsName.LITE, ParametersName.LTE_USES_ZTLITE ) )
			{
				if ( ! File.Exists ( ConstantValues.Cvd.LITE_MAIN_PRG ) )
				{
					LogWriter.WriteLogEntry("Lite support required but main program (" + ConstantValues.Cvd.LITE_MAIN_PRG + ") was not found", LogLevel.ERROR);
				}
				else
				{
					bool okLiteRun = ProcessManager.IsProcessRunning("X1_CE.exe");
					if ( okLiteRun )
						LogWriter.WriteLogEntry("Lite is still running", LogLevel.INFO);
					else
					{
						string mess = "Starting Lite ...";
						scr.AppendText ( "\n" + mess );
						LogWriter.WriteLogEntry(mess, LogLevel.VERBOSE);

						// Started without waiting (waitForExit 0) and without touching the main
						// form, which does not exist yet; the process is checked again after
						// LTE_TIME_TO_WAIT milliseconds.
						RunExternalApplication ( ConstantValues.Cvd.LITE_MAIN_PRG, string.Empty, false, 0, false );
						Thread.Sleep ( Configuration.GetValueAsInt ( ParametersSectionsName.LITE, ParametersName.LTE_TIME_TO_WAIT ) );
						Application.DoEvents () ;

						okLiteRun = ProcessManager.IsProcessRunning("X1_CE.exe");
						if ( ! okLiteRun )
							LogWriter.WriteLogEntry("Lite execution aborted", LogLevel.ERROR);
					}

					if ( okLiteRun )
					{
						LiteEngineConfig = new LiteEngine.LiteConfiguration () ;
						// Reads LITE_CONFIG_FILE, not the patch file written above; OkLiteEngine
						// also makes RunMainForm kill the process at shutdown.
						LiteEngineConfig.LoadFromFile ( ConstantValues.Cvd.LITE_CONFIG_FILE ) ;
						scr.AppendText ( "\n" + LiteEngineConfig.DisplayNameVersion ) ;
						ZTTransactions.HRPortal.HRPortalKeepAlive.ExtraMessage = LiteEngineConfig.DisplayNameVersion ;
						LogWriter.WriteLogEntry("# " + LiteEngineConfig.DisplayNameVersion, LogLevel.DEBUG);

						OkLiteEngine = true;
					}
				}
			}

			// Services start only if CheckVersion reported no loading error.
			if ( !loadingException )
				StartServices();

			// attiviamo le eventuali autorizzazioni speciali
			switch ( BspFormFactor.GetFormFactor () )
			{
				case FormFactors.X900:
				case FormFactors.X851:
					// EDENRED
					int validDaysLeft ;
					bool enteringGracePeriod ;
					// The module counts as enabled only on an OK licence result; the
					// remaining-days and grace-period outputs are not used here.
					OkEDENRED = ApplicationModuleLicense.CheckLicense ( GenericModuleID.EDENRED, new HRUser (), false, out validDaysLeft, out enteringGracePeriod ) == ApplicationModuleLicenseCheckResult.OK;
					if ( OkEDENRED )
						LogWriter.WriteLogEntry("# EDENRED application enabled", LogLevel.INFO);

					// HM3Delivery
					switch ((HM3ServiceType) Configuration.GetValueAsEnum(ParametersSectionsName.HM3_DELIVERY, ParametersName.HM3D_DELIVERY_SERVICES_TYPE, typeof(HM3ServiceType)))
					{
						// These three service types enable delivery mode only when the HM3 module
						// is licensed; every other type disables it.
						case HM3ServiceType.BuffetAndDelivery:
						case HM3ServiceType.OnlyBuffet:
						case HM3ServiceType.CoveredTables:
							OkHM3Delivery = License.CheckModuleLicensed(GenericModuleID.HM3);
							break;

						default:
							OkHM3Delivery = false;
							break;
					}

					// Delivery mode also selects HM3DeliveryUI as the main window; wizard mode,
					// checked later, overrides that choice.
					if ( OkHM3Delivery )
						LogWriter.WriteLogEntry("# running in HM3Delivery mode", LogLevel.INFO);
					// finale HM3Delivery

					if ( OkHM3Delivery )
						windowToLaunch = typeof(HM3DeliveryUI);
					break ;
				// Q80 disables both features; other form factors leave them unchanged.
				case FormFactors.Q80:
					OkEDENRED = false;
					OkHM3Delivery = false;
					break ;
			}

			OkTandA = Configuration.GetValueAsBool ( ParametersSectionsName.HR_PORTAL_CONNECTION, ParametersName.HRP_ATTENDANCE_USE_HR_PORTAL);

			// A dedicated mode applies only when HR portal attendance is off, and a missing module
			// id (null) leaves both flags false. Example: attendance off with module id HM3 sets
			// IsDedicatedHM3reservation true and IsDedicatedGTLtransaction false.
			Enum tem = Configuration.GetValueAsEnum ( ParametersSectionsName.PORTAL_TERMINAL_TYPE, ParametersName.PTT_APPLICATION_MODULE_ID, typeof ( GenericModuleID ) ) ;
			IsDedicatedHM3reservation = ! OkTandA && tem != null && ( GenericModuleID ) tem == GenericModuleID.HM3 ;
			IsDedicatedGTLtransaction = ! OkTandA && tem != null && ( GenericModuleID ) tem == GenericModuleID.GTL_TRANSACTION ;

			// Wizard mode wins over any window chosen above and turns off localisation for the
			// launched window.
			if ( Configuration.GetValueAsBool ( ParametersSectionsName.TERMINAL , ParametersName.TERM_WIZARD_MODE ) )
			{
				windowToLaunch = typeof ( WizardUI );
				languageToLaunch = "do-not-localize" ;
			}
				
			// External applications are launched last, after services and flags are set.
			ExternalAppWrapper.LaunchAllAtStartup();
		}

		/// <summary>
		/// Returns true only when a launcher invocation (application restart, terminal restart or
		/// power off) was requested, in which case the launcher has been started; it must follow
		/// LoadApplicationData, whose state it reads.
		/// </summary>
		public static bool RunMainForm ( )
		{
			Exception ex = null;
			bool OKExit = false;
			try
			{
				OKExit = ! loadingException;

				// On a loading error the finally block still runs: services are stopped, the
				// database closed, the temp folder removed and the splash screen turned into a
				// dialog.
				if ( loadingException )
					return false;
			
				if ( windowToLaunch == null )
					windowToLaunch = typeof ( TandAMainUI );

				// attiva la finestra principale
				mainFrm = new ZTMainForm ( windowToLaunch, languageToLaunch ); 
				// inutile tenere aperto il form del logo perche' se e' attiva la finestra principale questa copre il logo
				scr.Dispose () ;
				// The splash screen is replaced, not just disposed, so the code after
				// Application.Run, the catch and the finally have an instance to write to.
				scr = new SplashScreen () ;
				Application.Run ( mainFrm ) ;
		
				/// ***********************************************
				/// ************  fine dell'applicazione **********
				/// ***********************************************
				mainFrm.DisposeChilds () ;

				// A set WinCE.UnrecoverableException marks a failure that ended the form; it is
				// then logged like a caught exception.
				if ( WinCE.UnrecoverableException == null )
				{
					OKExit = true;
					scr = new SplashScreen () ;
					scr.AppendText ( "Closing IxmeTia" );
					switch ( WinCE.LastLauncherInvocation )
					{
						case LauncherInvokeType.ApplicationRestart:
							scr.AppendText ( "\nRestarting Application" );
							break;
						case LauncherInvokeType.TerminalRestart:
							scr.AppendText ( "\nRestarting Terminal" );
							break;
						case LauncherInvokeType.TerminalPowerOff:
							scr.AppendText ( "\nShutdown Terminal" );
							break;
					}
				}
				else
				{
					OKExit = false;
					ex = WinCE.UnrecoverableException ;
					scr.PopupText ( "An unrecoverable error has occourred.\nPlease restart the terminal.\nContact assistance if error persists." );
				}
			}
			catch ( Exception e )
			{
				OKExit = false;
				ex = e ;
				scr.PopupText ( "An unrecoverable error has occourred.\nPlease restart the terminal.\nContact assistance if error persists.");
			}
			finally
			{
				StopServices () ;
				ZTUtilities.Utility.RASManager.StopManager () ;
				SQLiteDatabase.CloseConnection () ;
				LogWriter.WriteLogEntry("database closed", LogLevel.INFO);
				// The temp folder is removed recursively; LoadApplicationData recreates it on the
				// next start.
				if ( Directory.Exists ( ConstantValues.Cvd.DIR_APP_TEMP ) )
					Directory.Delete ( ConstantValues.Cvd.DIR_APP_TEMP, true ) ;

				// The exception is logged only for a failed exit that carries one; otherwise a
				// shutdown line is written, where LauncherInvokeType.None falls to the default and
				// reads "for application restart".
				if ( ! OKExit && ex != null )
					LogWriter.WriteLogEntryUnmanagedException ( ex ) ;
				else
				{
					string exitMess = "##### shutdown";
					switch ( WinCE.LastLauncherInvocation )
					{
						case LauncherInvokeType.TerminalRestart:
							exitMess += " for terminal restart" ;
							break ;
						case LauncherInvokeType.TerminalPowerOff:
							exitMess += " for terminal power off" ;
							break ;
						case LauncherInvokeType.ApplicationRestart:
						default:
							exitMess += " for application restart" ;
							break ;
					}
					LogWriter.WriteLogEntry(exitMess, LogLevel.DEBUG, true) ;
				}

				// After a failed exit the splash screen is made a dialog so the error text stays
				// on screen.
				if ( ! OKExit )
					scr.MakeAsDialog();

				ExternalAppWrapper.KillProcesses();

				// Lite is killed by the file name of its program, and only when this run found it
				// running.
				if (OkLiteEngine)
				{
					LogWriter.WriteLogEntry("killing Lite ...", LogLevel.VERBOSE);
					ProcessManager.KillProcessByName(Path.GetFileName(ConstantValues.Cvd.LITE_MAIN_PRG));
				}

				// The launcher gets WinCE.LauncherArguments for any requested restart or
				// power-off; the same condition gives the return value.
				if ( WinCE.LastLauncherInvocation != LauncherInvokeType.None )
				{
					System.Diagnostics.Process.Start ( ConstantValues.Cvd.LAUNCHER_FULL_PATHNAME, WinCE.LauncherArguments );
				}
					
				scr.Dispose () ;
			}
			return ( WinCE.LastLauncherInvocation != LauncherInvokeType.None );
			
		} 

		/// <summary>
		/// Certificate validation is set before the transactions service starts, and scheduled
		/// events, alarms and holidays are loaded into the crontab before Crontab.Start runs it.
		/// </summary>
		private static void StartServices()
		{
			bool customCertificateOption = Configuration.GetValueAsBool ( ParametersSectionsName.WCF_CONNECTIONS, ParametersName.WCF_USE_CUSTOM_CERTIFICATE_ENABLED );
			// Validation is requested with the inverse of the custom-certificate option: true when
			// that option is off.
			X509CertificatePolicy.SetValidationCertificate ( ! customCertificateOption ) ;

			LogWriter.WriteLogEntry("Starting Transactions Service", LogLevel.INFO);
			ZTTransactions.ZTTransactionsManager.Start();

			//lettura thread che legge messaggi Net
			LogWriter.WriteLogEntry("Starting Messages Receiver", LogLevel.INFO);
			MessagesReceiver.StartListening();

			//controllo lettori esterni collegati
			LogWriter.WriteLogEntry("Starting Badge Readers", LogLevel.INFO);
			IxmeTia.BadgeReader.BadgeReaders.LoadBadgeReaders () ;

			//caricamento schedulazioni eventi dal database
			LogWriter.WriteLogEntry("Uploading Scheduled Events", LogLevel.INFO);
			// Default events are inserted before startup events are posted and before all events
			// are loaded into the crontab.
			IxmeTia.SchedulerUtils.Scheduler.InsertDefaultScheduledEvents () ;
			IxmeTia.SchedulerUtils.Scheduler.AutopostStartupEvents () ;
			IxmeTia.SchedulerUtils.Scheduler.LoadEventsInCrontab();

			//caricamento allarmi
			LogWriter.WriteLogEntry("Uploading Alarms", LogLevel.INFO);
			AlarmsDbWrapper.LoadAlarmsInCrontab () ;

			LogWriter.WriteLogEntry("Starting Crontab Service", LogLevel.INFO);
			HolidaysDbWrapper.LoadToCrontab();
			Crontab.Start();
		}

		/// <summary>
		/// Stops the transactions service, message receiver, readers and crontab in start order; it
		/// is also reached when StartServices never ran.
		/// </summary>
		private static void StopServices()
		{
			ZTTransactions.ZTTransactionsManager.Stop();
			LogWriter.WriteLogEntry("Transactions Service Stopped", LogLevel.INFO);
			MessagesReceiver.StopListening ();
			LogWriter.WriteLogEntry("Messages Receiver Stopped", LogLevel.INFO);
			IxmeTia.BadgeReader.BadgeReaders.CloseDevices () ;
			LogWriter.WriteLogEntry("Reader Closed", LogLevel.INFO);
			Crontab.Stop () ;
			LogWriter.WriteLogEntry("Crontab Service Stopped", LogLevel.INFO);
		}

		
		/// <summary>
		/// Fonts are registered before images and layouts; label font sizes and interfaced images
		/// are loaded only outside design time.
		/// </summary>
		private static void LoadGraphic()
		{
			FontsManager.AddResourcesStoredFonts ( ConstantValues.Cvd.DIR_DEV_FONTS ) ;
			FormFactor.UploadImages () ;
			FormFactor.UploadControlsSizeAndLocations () ;
			if ( ! Utility.IsDesignTime )
			{
				FormFactor.UploadLabelsFontSize () ;
				InterfacedImages.UploadInterfacedImages () ;
			}
		}
		
		/// <summary>
		/// Creates every system, GTL and HM3 table plus the subject-badge view; it runs before
		/// CheckVersion and before the default maintenance users are inserted.
		/// </summary>
		private static void CreateTables()
		{
			//carica tutte le tabelle di sistema
			ApplicationInfoDictionary.CreateTable () ;
			SubjectDbWrapper.CreateTable () ;
			BadgeDbWrapper.CreateTable () ;
			ReasonsDbWrapper.CreateTable () ;
			AlarmsDbWrapper.CreateTable () ;
			HolidaysDbWrapper.CreateTable () ;
			WhiteListedBadgeDbWrapper.CreateTable () ;
			PendingNotificationsDbWrapper.CreateTable () ;
			EmployeesDbWrapper.CreateTable () ;

			// The view is created after the subject and badge tables.
			SubjectsBadgesViewDBWrapper.CreateView () ;

			// GTL tables
			GTLConfigurationDbWrapper.CreateTable () ;
			GTLAllowedOperationDbWrapper.CreateTable () ;
			GTLEntityAttributionDbWrapper.CreateTable () ;
			GTLEntityRelationDbWrapper.CreateTable () ;
			GTLCompanyRelationsDbWrapper.CreateTable () ;
			GTLTransactionDbWrapper.CreateTable () ;
			// fine GTL

			// HM3 tables
			HM3CanteenDbWrapper.CreateTable () ;
			HM3TimeIntervalDbWrapper.CreateTable () ;
			HM3ReservationDAO.CreateTable () ;
			HM3ReservationDetailDAO.CreateTable () ;
			HM3DeliveryDAO.CreateTable () ;
			HM3ReservationMenuDAO.CreateTable () ;
			HM3ReservationDishDAO.CreateTable () ;
			HM3DownloadDAO.CreateTable () ;
			// fine HM3

			//carica tutte le tabelle specifiche
			IxmeTia.SchedulerUtils.ScheduledEvent.CreateTable () ;
			MaintenanceUsers.CreateTable () ;
			IxmeTia.BadgeReader.RemoteReadersDBWrapper.CreateTable () ;
		}

		/// <summary>
		/// Compares application and database versions. Result 1: the database is backed up under
		/// the old version, update scripts run, and on success static values are synced and
		/// parameters reloaded. Result 2: the database is newer, so loading is aborted. Result 3:
		/// new install, the version is stored and static values synced. Any other result does
		/// nothing.
		/// </summary>
		private static void CheckVersion()
		{
			int checkResult = IxmeTiaVersion.CheckVersion () ;
			string currentVersion = IxmeTiaVersion.GetCurrentVersion () ;
			if ( checkResult == 1 )
			{
				// nuova applicazione con aggiornamento database 

				// backup database
				SQLiteDatabase.BackupDatabase ( SQLiteDatabasePaths.GetBackupPath ( currentVersion ) ) ;

				scr.AppendText ( string.Format ( "\nDetected new version\nUpdating software from [{0}] ...", currentVersion ) ) ;
				//faccio gli script sql
				bool scriptResult = IxmeTiaVersion.ApplyUpdateScripts () ;
				if ( scriptResult )
				{
					StaticValues.StaticParameterValuesCollection.SyncDBValues () ;

					//ricarico parametri
					Configuration.LoadParameters() ;
					ParametersDefinitions.AddParameters() ;
				}
				else
				{
					// A failed upgrade sets loadingException, which blocks the services and the
					// main form.
					loadingException = true ;
					scr.PopupText ( string.Format ( "Error upgrading to version [{0}]\nPlease restart the terminal.\nContact assistance if error persists.", AssemblyInformation.MainApplicationVersion ) );
				}
			}
			else if ( checkResult == 2 )
			{
				// vecchia applicazione con nuovo database, uscita per non incasinare

				string mess = string.Format ( "Application version [{0}] lower than current database version [{1}]. Execution aborted. Please upgrade application at least to database version.", AssemblyInformation.MainApplicationVersion, currentVersion );
				LogWriter.WriteLogEntry(mess, LogLevel.DEBUG);

				loadingException = true ;
				scr.PopupText ( mess );
			}
			else if ( checkResult == 3 )
			{
				// nuova installazione

				scr.AppendText ( "\nDetected new installation\nSetup in progress ..." );
				//mette numero di versione nel db
				IxmeTiaVersion.SetVersion ( AssemblyInformation.MainApplicationVersion ) ;
				StaticValues.StaticParameterValuesCollection.SyncDBValues () ;
			}
		}
	
		/// <summary>
		/// waitForExit is in milliseconds; 0 means do not wait. If the process is still running
		/// after the wait it is killed and false is returned, as it is when the process cannot be
		/// started.
		/// </summary>
		public static bool RunExternalApplication ( string fileName, string arguments, bool useShellExecute, int waitForExit, bool hideMainForm )
		{
			// Dropping topmost lets the started program appear above the main form; it is restored
			// by the Exited handler and again in the finally block.
			if ( hideMainForm )
				mainFrm.SetTopMost ( false ) ;
			
			try
			{
				ProcessStartInfo procStartInfo = new ProcessStartInfo();
				procStartInfo.FileName = fileName;
				procStartInfo.UseShellExecute = useShellExecute;
			
				Process proc = new Process();
				proc.StartInfo = procStartInfo;
				proc.StartInfo.Arguments = arguments;
				// EnableRaisingEvents is required for the Exited handler to fire.
				proc.EnableRaisingEvents = true;
			
				if ( hideMainForm )
					proc.Exited += new EventHandler(proc_Exited);

				proc.Start();

				if ( waitForExit != 0 )
				{
					// Example: with waitForExit 5000 and a process still running after five
					// seconds, the process is killed and false returned.
					bool okExit = proc.WaitForExit ( waitForExit ) ;
					if ( ! okExit )
					{
						proc.Kill () ;
						return false ;
					}
				}
				return true ;

			}
			catch (Exception e) when (e is InvalidOperationException || e is System.ComponentModel.Win32Exception)
			{
				ExceptionManager.ManageClassException (e);
				return false ;
			}
			finally
			{
				// With waitForExit 0 this restores topmost right after start, before the process
				// ends.
				if ( hideMainForm )
					mainFrm.SetTopMost ( true );
				Application.DoEvents () ;
			}
		}

		/// <summary>
		/// Runs when a process started with hideMainForm ends, putting the main form back on top.
		/// </summary>
		private static void proc_Exited(object sender, EventArgs e)
		{
			mainFrm.SetTopMost ( true ) ;
		}

		/// <summary>
		/// Blocks the caller, pumping messages every 250 ms, until the main form sets
		/// ActivateTriggered; the flag is cleared first so an earlier activation does not end the
		/// wait.
		/// </summary>
		public static void WaitForActivation ( )
		{
			mainFrm.ActivateTriggered = false ;
			while ( ! mainFrm.ActivateTriggered )
			{
				Application.DoEvents () ;
				Thread.Sleep ( 250 ) ;
			}
		}
	}
}
