using System;
using EntityServices.Services;

namespace RT_WebModule
{
    /// <summary>
    /// Handles timered stock sync (inventory quantity and stock level) to weborder
    /// </summary>
    public partial class MainForm
    {
        #region Quantity Update (Inventory Sync)

        /// <summary>
        /// Function to START timed automatic StockQuantityUpdates.
        /// </summary>
        private void timerQtyUpdate_Tick(object sender, EventArgs e)
        {
            // Stopping first keeps the tick from repeating during the sync call. It also makes
            // timerQtyUpdate_Start pass its Enabled check so the configured interval is applied
            // again.
            timerQtyUpdate.Stop();
            GlobalPM.Instance.LastQtyTick = DateTime.Now;
            try
            {
                var timeStarted = DateTime.Now;
                // The bounds are strict, so a tick exactly at SyncStartTime or SyncEndTime does
                // not sync. Outside the window the tick only reschedules.
                if (GlobalWM.Instance.SyncStartTime < timeStarted && timeStarted < GlobalWM.Instance.SyncEndTime)
                {
                    GlobalPM.Instance.StartRpcCall_Quantity();
                }
            }
            catch (Exception exQ)
            {
                LoggingService.Instance.LogException(exQ, GlobalPM.Instance.ExCoreInfo, false, nameof(timerQtyUpdate_Tick), "MainForm.cs", 372);
            }
            // The timer starts again after a failed sync too, so the next tick retries it.
            timerQtyUpdate_Start();
        }


        /// <summary>
        /// This will be called after the success of a message response.  It restarts the interval.
        /// </summary>
        private void timerQtyUpdate_Start()
        {
            // With PushStoreQuantities off the timer stays stopped until this is called again
            // after the settings change.
            if (GlobalWM.Instance.PushStoreQuantities)
            {
                // Setting Interval on a running Windows Forms timer restarts its countdown, so a
                // running timer is left as it is.
                if (!timerQtyUpdate.Enabled)
                {
                    timerQtyUpdate.Interval = GlobalWM.Instance.SyncQtyIntervalMilliseconds;
                    timerQtyUpdate.Start();
                }
            }

        }

        #endregion
    }
}
