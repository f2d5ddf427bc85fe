/*
 * Holds web store settings as a lazily created singleton, loaded through GlobalPM's persistence
 * manager and query strategy. LoadActiveWebStoreProvider finds the company's selected provider. It
 * then loads the warehouse, carrier and credential rows for that provider id, attaching to each
 * credential the warehouses and carriers that carry its id. The other properties read the loaded
 * provider, supplying defaults when it or a value is missing. They also turn minute intervals into
 * milliseconds and hour bounds into times of today.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using IdeaBlade.Persistence;

using RT2_5.Models;

using EntityServices.DTO;
using EntityServices.Services;
using EntityServices.ViewModels;
using EntityServices.Api2Cart_v1_1.Models;

namespace RT_WebModule
{
    public sealed class GlobalWM
    {
        /// <summary>
        /// With Lazy's default mode, the instance is created once, thread-safely, on the first read
        /// of Instance, and that first read runs the database load in the constructor.
        /// </summary>
        private static readonly Lazy<GlobalWM>
            lazy =
            new Lazy<GlobalWM>
            (() => new GlobalWM());
        public static GlobalWM Instance { get { return lazy.Value; } }

        public DateTime StartUpTime { get; }
        public WebStoreProviderViewModel WebStoreProvider { get; set; }

        /// <summary>
        /// Running total of API calls made under credential sets that a reload has replaced, added
        /// in LoadActiveWebStoreProvider before CartCreds is cleared.
        /// </summary>
        public int CarryoverApiCalls;

        public a2cCredViewModel Credentials { get; set; }
        public List<a2cCredViewModel> CartCreds { get; set; }

        public List<a2cWarehouseViewModel> Warehouses { get; set; }

        public List<a2cCarrierViewModel> Carriers { get; set; }

        /********************************************************************/

        public GlobalWM()
        {
            this.StartUpTime = DateTime.Now;
            // CartCreds must exist before the load call, because that method calls Clear on it
            // without a null check; summing the empty list adds zero to CarryoverApiCalls.
            this.CartCreds = new List<a2cCredViewModel>();
            this.CarryoverApiCalls = 0;
            LoadActiveWebStoreProvider();
        }

        public List<string> ValidProviderList()
        {
            return new List<string> { "Shopify", "Api2Cart", "Api2Cart v1.1" };
        }

        public void LoadActiveWebStoreProvider()
        {
            //Add to overall A2C API Call Count, Reset for new Logins
            CarryoverApiCalls += CartCreds?.Sum(s => s.TotalApiCalls) ?? 0;

            //get programs web store provider
            using (WebStoreProviderService _spSvc = new WebStoreProviderService())
            {
                var searchDto = new WebStoreProviderSearchDTO(GlobalPM.Instance.CompanyCode)
                {
                    Selected = true
                };

                var spList = _spSvc.SearchBy(GlobalPM.Instance.PersistenceManager, searchDto, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                // Only the first selected provider is used; if none is found, WebStoreProvider
                // keeps its current value, which is null on the first load.
                var sp = spList?.FirstOrDefault();

                if (sp != null && !sp.IsNullEntity)
                    this.WebStoreProvider = new WebStoreProviderViewModel(sp);
            }

            // Cleared only after its call counts were carried over above; clearing earlier would
            // drop those counts from the total.
            this.CartCreds.Clear();

            //Get Warehouse Configs
            this.Warehouses = new List<a2cWarehouseViewModel>();
            using (A2Cv1_1_WarehouseService _wareSvc = new A2Cv1_1_WarehouseService())
            {
                // With no provider loaded, id 0 is passed to this search and to the two that
                // follow.
                var searchDto = new A2Cv1_1_WarehouseSearchDTO() { WebStoreProviderId = WebStoreProvider?.Id ?? 0L };

                var wareList = _wareSvc.SearchBy(GlobalPM.Instance.PersistenceManager, searchDto, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                foreach (var ware in wareList)
                {
                    this.Warehouses.Add(new a2cWarehouseViewModel(ware));
                }
            }

            //Get Shipping Carrier Configs
            this.Carriers = new List<a2cCarrierViewModel>();
            using (A2Cv1_1_CarrierService _carSvc = new A2Cv1_1_CarrierService())
            {
                var searchDto = new A2Cv1_1_CarrierSearchDTO() { WebStoreProviderId = WebStoreProvider?.Id ?? 0L };

                var carrierList = _carSvc.SearchBy(GlobalPM.Instance.PersistenceManager, searchDto, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                foreach (var car in carrierList)
                {
                    this.Carriers.Add(new a2cCarrierViewModel(car));
                }
            }

            using (A2Cv1_1_CredsService a2c_svc = new A2Cv1_1_CredsService())
            {
                var searchDto = new A2Cv1_1_CredsSearchDTO() { WebStoreProviderId = WebStoreProvider?.Id ?? 0L };
                var A2CCredList = a2c_svc.SearchBy(GlobalPM.Instance.PersistenceManager, searchDto, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                foreach (var cred in A2CCredList)
                {
                    a2cCredViewModel vm = new a2cCredViewModel(cred);
                    // Warehouses and carriers are loaded first so each credential can take the
                    // ones whose Api2CartCredId equals its Id; rows that match no credential
                    // remain only in the global lists.
                    vm.Warehouses = this.Warehouses?.Where(w => w.Api2CartCredId.Equals(vm.Id))?.ToList() ?? new List<a2cWarehouseViewModel>();
                    vm.CarrierInfo = this.Carriers?.Where(w => w.Api2CartCredId.Equals(vm.Id))?.ToList() ?? new List<a2cCarrierViewModel>();
                    this.CartCreds.Add(vm);
                }

            }
        }

        /* Derived Properties -----------------------------------------*/

        public long ProviderId => WebStoreProvider?.Id ?? 0L;
        public string ProviderName => WebStoreProvider?.Name ?? "[Not Set]";

        /// <summary>
        /// String.Equals is ordinal and case-sensitive, so a name such as "api2cart" sets none of
        /// these flags.
        /// </summary>
        public bool IsApi2Cart => WebStoreProvider?.Name?.Equals("Api2Cart") ?? false;
        public bool IsApi2Cart_v1_1 => WebStoreProvider?.Name?.Equals("Api2Cart v1.1") ?? false;
        public bool IsShopify => WebStoreProvider?.Name?.Equals("Shopify") ?? false;

        public bool IsSelected => WebStoreProvider?.Selected ?? false;

        /// <summary>
        /// Builds a new filtered list on every read.
        /// </summary>
        public List<a2cCredViewModel> ValidCartCreds => CartCreds?.Where(w => w.IsValid)?.ToList() ?? new List<a2cCredViewModel>();

        /* Config Driven Properties -----------------------------------------*/

        //Default Polling Interval to 5 minutes in the event the value isn't set
        public decimal PollingIntervalInMinutes => WebStoreProvider?.PollingIntervalInMinutes ?? 5;
        /// <summary>
        /// Zero or negative minutes become 1. For example, 2.5 minutes gives 150000 ms, while
        /// 0.00001 minutes gives 0.6 ms, which truncates to 0. Above about 35791 minutes the value
        /// exceeds int range, and Convert.ToInt32 throws OverflowException.
        /// </summary>
        public int PollingIntervalMilliseconds
        {
            get
            {
                var period_min = PollingIntervalInMinutes > 0 ? PollingIntervalInMinutes : 1;
                var per_in_ms = period_min * 60000m;
                var per_trunc = Math.Truncate(per_in_ms);
                return Convert.ToInt32(per_trunc);
            }

        }

        //Default Syncs to 5 minutes
        public decimal SyncOrderIntervalMinutes => WebStoreProvider?.SyncOrderIntervalMinutes ?? 5;
        /// <summary>
        /// Uses the same conversion as the polling interval, so a non-positive setting yields 60000
        /// ms.
        /// </summary>
        public int SyncOrderIntervalMilliseconds
        {
            get
            {
                var sync_min = SyncOrderIntervalMinutes > 0 ? SyncOrderIntervalMinutes : 1;
                var per_in_ms = sync_min * 60000m;
                var per_trunc = Math.Truncate(per_in_ms);
                return Convert.ToInt32(per_trunc);
            }

        }

        //Default Syncs to 5 minutes
        public decimal SyncQtyIntervalMinutes => WebStoreProvider?.SyncQtyIntervalMinutes ?? 5;
        /// <summary>
        /// Uses the same conversion again; for example, 0.5 minutes gives 30000 ms.
        /// </summary>
        public int SyncQtyIntervalMilliseconds
        {
            get
            {
                var sync_min = SyncQtyIntervalMinutes > 0 ? SyncQtyIntervalMinutes : 1;
                var per_in_ms = sync_min * 60000m;
                var per_trunc = Math.Truncate(per_in_ms);
                return Convert.ToInt32(per_trunc);
            }

        }

        public bool PushStoreQuantities => WebStoreProvider?.PushStoreQuantities ?? false;
        public bool PullWebOrders => WebStoreProvider?.PullWebOrders ?? false;

        //Default Sync to run 24/7, if not set
        public DateTime SyncStartTime
        {
            get
            {
                var startTime = DateTime.Today;
                // A missing, zero or negative hour returns midnight today; for example, 8 gives
                // 08:00 today.
                int startHour = WebStoreProvider?.SyncHourStart ?? 0;

                if (startHour > 0)
                    startTime = startTime.AddHours(startHour);

                return startTime;
            }
        }

        public DateTime SyncEndTime
        {
            get
            {
                var endTime = DateTime.Today;
                int endHour = WebStoreProvider?.SyncHourEnd ?? 0;

                // Zero becomes 24, which is midnight tomorrow, so unset start and end hours
                // together cover the whole day. For example, 17 gives 17:00 today, and a negative
                // hour leaves midnight today.
                if (endHour == 0)
                    endHour = 24;

                if (endHour > 0)
                    endTime = endTime.AddHours(endHour);

                return endTime;
            }
        }

    }
}
