/*
 * Starts the desktop application as a single instance, using a named system mutex that Main holds
 * for the whole run. CheckAndRunApp tests ownership without waiting and, on failure, shows a
 * message and returns; otherwise it creates both log folders, aligns the UI culture and runs
 * MainForm until it closes. An abandoned mutex counts as owned, and the same path runs again.
 */
using DevExpress.XtraEditors;
using EntityServices.Filtering;
using EntityServices.Filtering.Services;
using RT2_5.Models;
using RT_WebModule.PropertyClasses;
using RT_WebModule.ViewModels;
using System;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using DevExpress.Utils.Extensions;
using RT_WebModule.Prompts;
using RT_WebModule.Properties;

namespace RT_WebModule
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
                // Initial ownership is granted only if this call creates the named mutex; if
                // another process created it first, this thread owns nothing and the WaitOne in
                // CheckAndRunApp decides.
                using (Mutex mutex = new Mutex(true, "RT_WebModule"))
                {
                    bool lockTaken = false;
                    try
                    {
                        CheckAndRunApp(mutex);
                    }
                    catch (AbandonedMutexException)
                    {
                        // Reached when WaitOne reports that a previous owner exited without
                        // releasing the mutex. This process owns it now, so the program runs.
                        lockTaken = true;

                        // This second WaitOne succeeds at once because a Mutex is reentrant for
                        // the thread that owns it.
                        CheckAndRunApp(mutex);
                    }
                    finally
                    {
                        if (lockTaken)
                        {
                            mutex.ReleaseMutex();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw;
            }
        }

        private static void CheckAndRunApp(Mutex mutex)
        {
            // A zero timeout makes this a non-blocking check: false means another process holds
            // the mutex right now.
            if (!mutex.WaitOne(TimeSpan.Zero, true))
            {
                XtraMessageBox.Show("Another instance is already running!");
                Application.Exit();
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            #region Create LogFile
            // Relative to the working directory, which may differ from the executable's folder.
            string startLogFolder = Path.Combine(Environment.CurrentDirectory, "Logs");
            if (!Directory.Exists(startLogFolder))
                Directory.CreateDirectory(startLogFolder);
            #region check if logFilePath is saved in settings and create the path
            string logFilePath = Settings.Default.LogFilePath;
            if (!Directory.Exists(logFilePath))
                Directory.CreateDirectory(logFilePath);
            #endregion
            #endregion

            try
            {
                CultureInfo currentCulture = CultureInfo.CurrentCulture;
                // Any name but exactly en-US sets the flag, so en-GB also counts as non-English.
                GlobalPM.Instance.UseNonEnglishLang = currentCulture.Name != "en-US";
                Thread.CurrentThread.CurrentUICulture = CultureInfo.CreateSpecificCulture(currentCulture.Name);
                Application.Run(new MainForm());

            }
            catch (Exception ex)
            {
                throw;
            }

        }
    }
}
