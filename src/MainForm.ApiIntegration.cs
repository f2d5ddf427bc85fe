using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.Services;

namespace RT_WebModule
{
    /// <summary>
    /// Handles the test form tile and the application log file management.
    /// </summary>
    public partial class MainForm
    {
        #region Application Support and Logging

        /// <summary>
        /// Handles log file archival process where log files are deleted from the LogFilePath based on time stamp
        /// </summary>
        /// <remarks>
        /// 1) Check if the logFilePath exist and create the directory if its not
        /// 2) Check each of the files read from the directory matching the file pattern given
        /// 3) Checks to delete if more than 30 days old based on <see cref="System.IO.FileInfo.LastWriteTime"/>
        /// </remarks>
        private void HandleLogFileArchival()
        {
            try
            {
                var logFilePath = Properties.Settings.Default.LogFilePath;
                // Creating the folder first lets GetFiles run on a fresh install; an empty folder
                // gives an empty list and nothing is deleted.
                if (!System.IO.Directory.Exists(logFilePath))
                {
                    System.IO.Directory.CreateDirectory(logFilePath);
                }
                // Only rotated backups matching this pattern in the top folder are considered, so
                // the live log and subfolders are never touched.
                var filelist = System.IO.Directory.GetFiles(logFilePath, "Debuglog.bak*.xml", System.IO.SearchOption.TopDirectoryOnly);
                foreach (var filePath in filelist)
                {
                    System.IO.FileInfo info = new System.IO.FileInfo(filePath);
                    var now = DateTime.Now;
                    var lastWriteTime = info.LastWriteTime;
                    // Example: a file last written on 1 March at 10:00 gets deleteAfter of 31
                    // March at 10:00.
                    var deleteAfter = lastWriteTime.AddDays(30);
                    // The file is kept while deleteAfter is still later than now. At or after that
                    // instant it is deleted.
                    if (DateTime.Compare(deleteAfter, now) > 0)
                    {
                        continue;
                    }
                    info.Delete();
                }
            }
            catch (Exception exeLogFile)
            {
                // An exception ends the whole loop, so the files after a failing one wait for the
                // next run.
                LoggingService.Instance.LogException(exeLogFile, GlobalPM.Instance.ExCoreInfo, false, nameof(HandleLogFileArchival), "MainForm.cs", 655);
            }
        }

        #endregion

        #region Test Form

        private void tileTestForm_ItemClick(object sender, TileItemEventArgs e)
        {
            try
            {

                // The result of the credential prompt alone decides access. A refusal only shows
                // the message below.
                var userOk = GlobalUtil.PromptCredentials("must be rtadmin");
                if (userOk)
                {
                    using (var form = new Api2Cart_v1_1.Api2CartV1_1TestForm())
                    {
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                        }
                    }
                }
                else
                {
                    XtraMessageBox.Show("This user does not have access to this function.");
                }
            }
            catch (Exception exeTst)
            {
                LoggingService.Instance.LogException(exeTst, GlobalPM.Instance.ExCoreInfo, false, nameof(tileTestForm_ItemClick), "MainForm.cs", 620);
            }
        }

        #endregion
    }
}
