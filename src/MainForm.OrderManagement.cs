using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.Services;
using RT2_5.Models.Api2Cart_v1_1.Json;

namespace RT_WebModule
{
    /// <summary>
    /// Partial class for MainForm containing order management, background workers, and order processing logic.
    /// </summary>
    public partial class MainForm
    {
        #region Order Management

        /// <summary>
        /// Background worker for pulling new orders - executes on background thread.
        /// </summary>
        /// <remarks>
        /// This method runs on a background thread, resets the _newOrders field and asks the server to pull the web orders.
        /// </remarks>
        private void bgwNewOrders_DoWork(object sender, DoWorkEventArgs e) 
        {
            _newOrders = new List<Order>();

            try
            {
                // The exception is caught here, so e.Error stays null and reading e.Result in the
                // completed handler does not throw. After a failure it reads null.
                e.Result = RT2_5.Models.RpcClasses.WebOrderRPC.PullOrders(GlobalPM.Instance.PersistenceManager);
            }
            catch (Exception exBgwOrderPull)
            {
                LoggingService.Instance.LogException(exBgwOrderPull, GlobalPM.Instance.ExCoreInfo, false, nameof(bgwNewOrders_DoWork), "MainForm.cs", 400);
            }
        }

        /// <summary>
        /// Called when the order pull background worker has finished.
        /// </summary>
        private void bgwNewOrders_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) 
        {
            try
            {
                // The "as" cast yields null when the pull failed or returned another type, and
                // CountOrderPull then receives null.
                GlobalPM.Instance.CountOrderPull(e.Result as RT2_5.Models.Unmapped.a2cRpcResult);
                if (GlobalWM.Instance.IsApi2Cart_v1_1 && GlobalWM.Instance.IsSelected && _newOrders?.Count > 0)
                {
                }
            }
            catch (Exception exBgwOrderPullCompleted) 
            {
                LoggingService.Instance.LogException(exBgwOrderPullCompleted, GlobalPM.Instance.ExCoreInfo, false, nameof(bgwNewOrders_RunWorkerCompleted), "MainForm.cs", 427);
            }
        }

        /// <summary>
        /// Function to START timed automatic order updates.
        /// </summary>
        /// <remarks>Runs the order pull worker when inside the sync time window and restarts the timer</remarks>
        private void timerOrders_Tick(object sender, EventArgs e)
        {
            // Stopping here lets timerOrders_Start pass its Enabled check and re-read the
            // configured interval.
            timerOrders.Stop();
            GlobalPM.Instance.LastOrderTick = DateTime.Now;
            try
            {
                var timeStarted = DateTime.Now;
                // The bounds are strict, as in timerQtyUpdate_Tick. A tick at either boundary
                // pulls nothing.
                if (GlobalWM.Instance.SyncStartTime < timeStarted && timeStarted < GlobalWM.Instance.SyncEndTime)
                {
                    // RunWorkerAsync throws while the worker is still running. A pull that
                    // outlasts the interval causes the next tick to be skipped, not queued.
                    if (!bgwNewOrders.IsBusy)
                    {
                        bgwNewOrders.RunWorkerAsync();
                    }

                }
                // This restart sits inside the try. An exception above leaves the timer stopped
                // until timerOrders_Start is called again, for example after the integrations
                // dialog.
                timerOrders_Start();
            }
            catch (Exception exTmrOrder)
            {
                LoggingService.Instance.LogException(exTmrOrder, GlobalPM.Instance.ExCoreInfo, false, nameof(timerOrders_Tick), "MainForm.cs", 451);
            }
        }

        /// <summary>
        /// Timed function to set Order Pull and status.
        /// </summary>
        /// <remarks>Starts the timer with the configured interval when order pulling is enabled</remarks>
        private void timerOrders_Start()
        {
            if (GlobalWM.Instance.PullWebOrders)
            {
                // A running timer is not touched, because setting Interval would restart its
                // countdown.
                if (!timerOrders.Enabled)
                {
                    // The interval is read from the provider settings on every restart, so a
                    // changed value takes effect at the next tick.
                    timerOrders.Interval = GlobalWM.Instance.SyncOrderIntervalMilliseconds;
                    timerOrders.Start();
                }
            }
        }

        #endregion

        #region Button Click Handlers

        private void btnManageOrders_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Button to view weborders in the inbox
        /// </summary>
        private void tileManageWebOrders_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            try
            {
                // only the Api2Cart v1.1 provider has a web order list form
                if (!GlobalWM.Instance.IsApi2Cart && GlobalWM.Instance.IsApi2Cart_v1_1)
                {
                    // The main form icon is passed on, and the using block disposes the modal form
                    // once it closes.
                    using (Api2Cart_v1_1.Api2CartV1_1OrderList form = new Api2Cart_v1_1.Api2CartV1_1OrderList(IconOptions.Icon))
                    {
                        form.ShowDialog();
                    }
                }
            }
            catch (Exception exeManageWebOrder)
            {
                LoggingService.Instance.LogException(exeManageWebOrder, GlobalPM.Instance.ExCoreInfo, false, nameof(tileManageWebOrders_ItemClick), "MainForm.cs", 573);
            }
        }

        #endregion
    }
}
