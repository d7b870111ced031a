/*
 * Starts the POS application: it creates the log folders, then, from 5am on and only for a
 * network-deployed install, asks for an update and runs the update form instead of the POS when
 * one is found. Otherwise the main POS form runs behind a named mutex shared with CheckAndRunApp,
 * so a second copy shows a message and exits. Any exception during startup is logged, and Main
 * then returns.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using IdeaBlade.Util;
using DevExpress.XtraEditors;
using EntityServices.Services;
using EntityServices.Utilities;
using RT_CoreUi.Forms;
using System.Deployment.Application;

namespace POS2_5
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {

                // Requesting initial ownership means the first instance holds the mutex from here,
                // while a later instance gets the handle without owning it, which CheckAndRunApp
                // detects.
                using (var mutex = new Mutex(true, "POS2_5"))
                {
                    CreateDirectories();
                    var mutexAbdoned = false;
                    try
                    {
                        bool updateAppRunning = true;
                        // Hour runs 0–23 in local time, so updates are checked from 05:00 through
                        // 23:59 and skipped between midnight and 5am.
                        if (DateTime.Now.Hour >= 5)
                        {
                            LoggingService.Instance.LogTrace("Startup", "It is after 5am, allowed to check for update", GlobalPM.Instance.LoggingLevel);

                            if (ApplicationDeployment.IsNetworkDeployed)
                            {
                                LoggingService.Instance.LogTrace("Startup", "Is network deployed, checking for update", GlobalPM.Instance.LoggingLevel);

                                var currentDeployment = ApplicationDeployment.CurrentDeployment;
                                if (currentDeployment.CheckForUpdate())
                                {	// A check for the updates before the form loads.
                                    LoggingService.Instance.LogTrace("Startup", "Update found, starting update", GlobalPM.Instance.LoggingLevel);
                                    // Clearing the flag stops CheckAndRunApp from running, so this
                                    // launch shows only the update form and never the POS.
                                    updateAppRunning = false;
                                    Application.EnableVisualStyles();
                                    Application.SetCompatibleTextRenderingDefault(false);
                                    Application.Run(new UpdateAppForm());
                                }
                            }
                            else
                            {
                                LoggingService.Instance.LogTrace("Startup", "Is not network deployed, cannot check for update", GlobalPM.Instance.LoggingLevel);
                            }
                        }

                        if (updateAppRunning)
                        {
                            CheckAndRunApp(mutex);
                        }
                    }
                    catch (AbandonedMutexException)
                    {
                        // A wait that throws AbandonedMutexException still grants ownership, so
                        // the flag makes the finally block release it.
                        mutexAbdoned = true;
                        XtraMessageBox.Show("Another instance is already running!");
                        Application.Exit();
                    }
                    finally
                    {
                        if (mutexAbdoned) mutex.ReleaseMutex();
                    }

                } // mutex
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

		private static void CheckAndRunApp(Mutex mutex)
        {
            // A zero timeout tests without blocking; it succeeds when this thread already owns the
            // mutex from the constructor and fails while another process holds it.
            if (!mutex.WaitOne(TimeSpan.Zero, true))
            {
                XtraMessageBox.Show("POS is already open!");
                Application.Exit();
            }
            else
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                FileUtilities.CheckLowAvailableDriveSpace();
                var cfg = IdeaBladeConfig.Instance;
                Application.Run(new POSMain(cfg));
            }
        }


		/// <summary>
		/// Both folders are created before any update check or logging runs: "Logs" under the
		/// current directory and the path from the settings.
		/// </summary>
		private static void CreateDirectories()
        {
            string path;
            if (!Directory.Exists((path = Path.Combine(Environment.CurrentDirectory, "Logs"))))
            {
                Directory.CreateDirectory(path);
            }

            if (!Directory.Exists((path = POS2_5.Properties.Settings.Default.LogFilePath)))
            {
                Directory.CreateDirectory(path);
            }
        }
    }
}
