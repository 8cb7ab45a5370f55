/*
 * Starts the application as a single Windows Forms instance and brings its database to a required
 * version before showing the main window. Main takes a named mutex, applies the remoting
 * configuration, loads file settings and shows a splash screen while it waits a configured delay.
 * It then loops on connecting to the database and running the schema updater, letting the user
 * edit connection settings after each database error. Once connected it replaces the log writers,
 * runs MainForm, and restarts the process if the form closed for a reboot. AppExitException acts
 * as a quiet exit that still reaches the cleanup block.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Remoting;
using System.Threading;


using QuaneRen.MP2003.DBManager.Updater;


namespace QuaneRen.MP2003.MobileDataServer
{
    static class Program
    {


        private static Settings.SettingsManager InitializeSettings()
        {
            return new Settings.SettingsManager(SettingsFileName);
        }

        private static string SettingsFileName
        {
            get
            {
                string filePath = Application.StartupPath;
                // Appends the separator only when it is missing, so the folder and file name are
                // joined by exactly one separator whether or not the startup path already ends in
                // one.
                if (!filePath.EndsWith(Path.DirectorySeparatorChar.ToString())) filePath += Path.DirectorySeparatorChar.ToString();
                filePath += "MobileDataServer.xml";
                return filePath;
            }
        }

		/// <summary>
		/// Rebuilds the log writer list from loaded settings; clearing first means repeated calls
		/// never stack duplicate writers. The size setting is scaled from megabytes to bytes, e.g.
		/// 5 gives 5*1024*1024 = 5242880.
		/// </summary>
		static void UpdateLogWriters(QuaneRen.MP2003.MobileDataServer.Settings.SettingsManager settingsManager)
		{
			Globals.Log.ClearWritersList();
			Globals.Log.AddWriterToList(new Globals.FileLog(settingsManager.Settings.GeneralSettings.LogMaxSize*1024*1024){LogSavePeriodDays = settingsManager.Settings.DbCleanUPSettings.ArchiveDays});
			Globals.Log.AddWriterToList(new MPLog.MPDatabaseLog());
			Globals.MPLogInfoHolder.LogParam = settingsManager.Settings.GeneralSettings.GetDBLogParameters();
		}

        internal static bool CommandLineHasArg(string arg)
        {
            // The arguments include the executable path as their first element; the match is
            // case-insensitive and must cover the whole argument, not a prefix.
            foreach(string cmdlArg in Environment.GetCommandLineArgs())
            {
                if(string.Compare(arg, cmdlArg, true) == 0)
                {
                    return true;
                }
            }

            return false;
        }

        private static bool GetCommandLineUnlock()
        {
            return CommandLineHasArg(Globals.Autorun.ParamUnlockApp);
        }
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Stays null if the Mutex constructor throws, which lets the finally block skip
            // release and close.
            Mutex mutex = null;
            bool createNew = false;
            bool Reboot = false;
            string MutexName = "88864BD2-E260-4fa0-B103-266902BBCD85";
            Globals.Forms.SplashForm splashScreen = new Globals.Forms.SplashForm();
            try
            {
                // With initiallyOwned true, this process owns the mutex only when createNew comes
                // back true; the finally block depends on that to decide whether to release it.
                mutex = new Mutex(true, MutexName, out createNew);
                // Exits here when another copy already holds the mutex, unless the unlock
                // argument is present on the command line.
                if (!createNew && !GetCommandLineUnlock())
                {
                    Globals.Forms.MPMessage.ShowWarning(string.Format(CultureStrings.MDSAlredyStarted, Globals.AppInfo.GetAppName(Settings.MDSSettings.SystemType)));
                    return;
                }
                // An early return here still runs the finally block, so the splash form is
                // disposed and the mutex released.
                if (!File.Exists(Consts.Globals.RemotingConfigFile))
                {
                    Globals.Forms.MPMessage.ShowError(CultureStrings.RemotingSettingsFileNotFound);
                    return;
                }
                RemotingConfiguration.Configure(Consts.Globals.RemotingConfigFile, false);
            
                splashScreen.Execute(Globals.AppInfo.GetAppName(Settings.MDSSettings.SystemType));
                splashScreen.StatusText = string.Empty;
				// Recorded before the settings are loaded: a missing file forces the connection
				// settings dialog on the first pass of the connect loop.
				bool FileFound = File.Exists(SettingsFileName);
                Settings.SettingsManager settingsManager = InitializeSettings();
                if (settingsManager.CheckFileSettings())
                {
                    settingsManager.LoadFileSettings();
                }
                               
                UIMessageSender.Instance().Initialize();
                // The default "0" skips the wait loop; a value that is negative, above 65535 or
                // not a number makes the conversion throw, which the outer handler reports.
                int Wait = Convert.ToUInt16(Globals.FileSettings.GetString(Globals.DBConst.waitBeforeConnect, "0"));
                DateTime TimeOut = DateTime.Now + TimeSpan.FromSeconds(Wait);
                // Polls every 100 ms and pumps messages so the splash stays responsive; a 90
                // second wait first shows 1 minute 29 seconds and counts down.
                while (DateTime.Now < TimeOut) 
                {
                    Thread.Sleep(100);
                    TimeSpan remaining = TimeOut - DateTime.Now;
                    splashScreen.StatusText = string.Format(CultureStrings.DBConnectionWaiting, remaining.Minutes, remaining.Seconds);
                    Application.DoEvents();
                }
                
                splashScreen.StatusText = CultureStrings.ConnectingToDB;
                bool IsConnected = false;
                // Each pass either sets IsConnected, or, after a database error, saves user-edited
                // settings and tries again; cancelling the dialog throws AppExitException and
                // leaves the loop.
                do
                {
                    splashScreen.Update();
                    try
                    {
                        try
                        {
                            if (!FileFound)
                            {
                                if (!DBConnectionForm.ChangeDataBaseSettings(splashScreen, settingsManager.Settings.DBSettings))
                                {
                                    throw new Globals.AppExitException();
                                }
                                settingsManager.SaveFileSettings();
                            }
                            if (!Settings.SettingsManager.CheckDatabase())
                            {
                                throw new Globals.MPDbException(CultureStrings.DBTypeInvalid);
                            }
                            settingsManager.LoadDBParameters();
                            BaseVersion currentVersion = settingsManager.Settings.DBSettings.DBVersion;
                            BaseVersion versionBeforeUpdate = currentVersion;
                            BaseVersion actualDBVersion = new BaseVersion(4, 15);
                            // Only the major parts are compared, so a 5.x database is refused
                            // while 4.20 passes this check.
                            if (versionBeforeUpdate.HiVer > actualDBVersion.HiVer)
                            {
                                throw new Globals.MPDbException(string.Format(CultureStrings.DBLocalVersionMore,
                                    versionBeforeUpdate.ToString(), actualDBVersion.Ver));
                            }
                            splashScreen.StatusText = CultureStrings.DBUpdateing;
                            Globals.Log.Write(CultureStrings.DBUpdateChecking, Globals.Log.MessageType.Information, Globals.MPLogInfoHolder.GetLogInfo(Globals.LogEventCodes.PDTServer.MDSInterface));
                            // The updater is given 5, one above the required major version,
                            // together with the update script file name.
                            DBUpdater.UpdateBase(Settings.MDSSettings.SystemType, (ushort)(actualDBVersion.HiVer + 1), Globals.DBConst.UpdateScriptFileName);
                            // Reloaded so the comparison below sees the version the database holds
                            // after the update.
                            settingsManager.LoadDBParameters();
                            currentVersion = settingsManager.Settings.DBSettings.DBVersion;
                            // A difference from the version read before the update means the
                            // updater ran scripts.
                            if (currentVersion != versionBeforeUpdate)
                            {
                                string message = string.Format(CultureStrings.DBUpdated, versionBeforeUpdate.ToString(),
                                                               currentVersion.ToString());
                                Globals.Log.Write(message, Globals.Log.MessageType.Information, Globals.MPLogInfoHolder.GetLogInfo(Globals.LogEventCodes.PDTServer.DatabaseUpdateSuccessfull));
                                Globals.Forms.MPMessage.ShowInfo(message);                                
                            }
                            // A database still older than 4.15 after updating falls into the
                            // MPDbException handler, which offers the settings dialog again.
                            if (currentVersion < actualDBVersion)
                            {
                                throw new Globals.MPDbException(string.Format(CultureStrings.DBLocalVersionLess,
                                                                              currentVersion.ToString(),
                                                                              actualDBVersion.Ver));
                            }
                            settingsManager.LoadSettings();
                            IsConnected = true;
                        }
                        catch (Globals.MPDbException ex)
                        {
                            // Database errors are recoverable: the user may correct the connection
                            // settings, which are saved before the next attempt.
                            Globals.Forms.MPMessage.ShowErrorEx(CultureStrings.DBConnectionError, ex);
                            if (!DBConnectionForm.ChangeDataBaseSettings(splashScreen, settingsManager.Settings.DBSettings))
                            {
                                throw new Globals.AppExitException();
                            }
                            settingsManager.SaveFileSettings();                            
                        }
                        catch(MDSException ex)
                        {
                            // This exception type is not retried; it shows the error and ends
                            // startup.
                            Globals.Forms.MPMessage.ShowErrorEx(CultureStrings.DBConnectionError + " " + ex.Message, ex);
                            throw new Globals.AppExitException();
                        }
                    }
                    finally 
                    {
                        // Runs on success, retry or exit alike, so the forced settings prompt for
                        // a missing file happens at most once.
                        FileFound = true;
                    }
                }
                while (!IsConnected);
                // Done only after the settings have been loaded from the database, since the
                // writers take their size, archive days and parameters from them.
                UpdateLogWriters(settingsManager);
                splashScreen.Hide();
                MainForm form = new MainForm(settingsManager);
				Globals.Log.Write(CultureStrings.MDSStarted, Globals.Log.MessageType.Information, Globals.MPLogInfoHolder.GetLogInfo(Globals.LogEventCodes.PDTServer.MDSInterface));
                Application.Run(form);
                Globals.Log.Write(CultureStrings.MDSStoped, Globals.Log.MessageType.Information, Globals.MPLogInfoHolder.GetLogInfo(Globals.LogEventCodes.PDTServer.MDSInterface));
                // Read after Application.Run returns, i.e. once the main form has closed.
                Reboot = form.UserCloseReason == UserCloseReason.Reboot; 
            }
            catch (Globals.AppExitException)
            {
            }
            catch(Exception ex)
            {
                // Any other failure is logged and shown, and startup ends through the finally
                // block.
                Globals.Log.Write(ex, Globals.MPLogInfoHolder.GetLogInfo(Globals.LogEventCodes.PDTServer.MDSSettings));
                Globals.Forms.MPMessage.ShowErrorEx(ex.Message, ex);
            }
            finally
            {
                splashScreen.Dispose();
                if (mutex != null)
                {
                    // Only the owner may release the mutex; a second instance started with the
                    // unlock argument does not own it and only closes its handle.
                    if (createNew)
                    {
                        mutex.ReleaseMutex();
                    }
                    mutex.Close();
                }
            }
            // The restart comes after the finally block has released the mutex, so the new process
            // can take ownership of it.
            if (Reboot)
            {
				Globals.Log.Write(CultureStrings.MDSReboot, Globals.Log.MessageType.Information, Globals.MPLogInfoHolder.GetLogInfo(Globals.LogEventCodes.PDTServer.MDSInterface));
                Application.Restart();
            }
        }
    }
}
