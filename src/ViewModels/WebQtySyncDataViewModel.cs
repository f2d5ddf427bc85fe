/*
 * Holds a quantity sync's record count and duration, both zero after construction.
 */
using System;

namespace RT_WebModule.ViewModels
{
    public class WebQtySyncDataViewModel
    {
        public WebQtySyncDataViewModel()
        {
            RecordCount = 0;
            SyncDuration = new TimeSpan();
        }

        public int RecordCount { get; set; }
        public TimeSpan SyncDuration { get; set; }
       
    }
}
