/*
 * Adapts a WebStoreProvider entity for editing in a property grid. EditWebStoreProviderProperties
 * copies the entity's fields into attributed properties and turns the stored employee id and the
 * two sync-hour ids into FilterTypeBase items that the declared type converters present as
 * choices. ProviderViewModel keeps the entity together with one such property object built when it
 * is constructed. Nothing in these classes copies edited values back to the entity, so the two
 * objects diverge once the grid changes anything.
 */
using DevExpress.XtraEditors.Filtering;
using EntityServices.Data;
using EntityServices.Filtering;
using EntityServices.Filtering.Converters;
using EntityServices.Filtering.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using RT2_5.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;

namespace RT_WebModule.PropertyClasses
{
    /// <summary>
    /// DisplayName, Category and Description set how each property is labelled and grouped in the
    /// grid, and Browsable(false) hides a property from it.
    /// </summary>
    public class EditWebStoreProviderProperties : BaseFilterProperties
    {
        

        /// <summary>
        /// The provider is dereferenced at once, so it must not be null.
        /// </summary>
        public EditWebStoreProviderProperties(WebStoreProvider provider)
        {
            Id = provider.Id;
            Selected = provider.Selected;
            Name = provider.Name;
            MerchantId = provider.MerchantId;
            Password = provider.Password;
            AccessId = provider.AccessId;
            AccessToken = provider.AccessToken;
            UseURL = provider.UseUrl;
            WebStoreURL = provider.WebStoreUrl;
            PollIntervalInMinutes = provider.PollIntervalInMinutes;
            PushStoreQuantities = provider.PushStoreQuantities;
            PullWebOrders = provider.PullWebOrders;
            SyncOrderIntervalMinutes = provider.SyncOrderIntervalMinutes;
            SyncQtyIntervalMinutes = provider.SyncQtyIntervalMinutes;
            Disabled = provider.Disabled;
            CartType = provider.CartType;
            // FirstOrDefault yields null when no employee in the filter list has the stored id,
            // leaving the field empty in the grid.
            EmployeeForNewTransactions = EmployeeNameService.GetFilterList().FirstOrDefault(f => f.Id == provider.EmployeeForNewTransactions);

            // Each Id is the hour on a 24-hour clock (0 to 23) and each Name is the same hour on a
            // 12-hour clock, so Id 0 is 12am, Id 12 is 12pm and Id 13 is 1pm.
            List<FilterTypeBase> list = new List<FilterTypeBase>()
            {
                new FilterTypeBase() {Id = 0, Name = "12am"},
                 new FilterTypeBase() {Id = 1, Name = "1am"},
                  new FilterTypeBase() {Id = 2, Name = "2am"},
                   new FilterTypeBase() {Id = 3, Name = "3am"},
                    new FilterTypeBase() {Id = 4, Name = "4am"},
                     new FilterTypeBase() {Id = 5, Name = "5am"},
                      new FilterTypeBase() {Id = 6, Name = "6am"},
                       new FilterTypeBase() {Id = 7, Name = "7am"},
                        new FilterTypeBase() {Id = 8, Name = "8am"},
                         new FilterTypeBase() {Id = 9, Name = "9am"},
                          new FilterTypeBase() {Id = 10, Name = "10am"},
                           new FilterTypeBase() {Id = 11, Name = "11am"},
                            new FilterTypeBase() {Id = 12, Name = "12pm"},
                             new FilterTypeBase() {Id = 13, Name = "1pm"},
                              new FilterTypeBase() {Id = 14, Name = "2pm"},
                              new FilterTypeBase() {Id = 15, Name = "3pm"},
                              new FilterTypeBase() {Id = 16, Name = "4pm"},
                              new FilterTypeBase() {Id = 17, Name = "5pm"},
                              new FilterTypeBase() {Id = 18, Name = "6pm"},
                              new FilterTypeBase() {Id = 19, Name = "7pm"},
                              new FilterTypeBase() {Id = 20, Name = "8pm"},
                              new FilterTypeBase() {Id = 21, Name = "9pm"},
                              new FilterTypeBase() {Id = 22, Name = "10pm"},
                              new FilterTypeBase() {Id = 23, Name = "11pm"},
            };
            // A fresh 24-entry list is handed over every time an instance is constructed.
            HourFilterService.SetFilterList(list);

            // Both sync hours resolve to items of this same list instance, so a stored 8 becomes
            // 8am, 20 becomes 8pm, and any value outside 0 to 23 becomes null.
            SyncHourStart = list.FirstOrDefault(f => f.Id == provider.SyncHourStart);
            SyncHourEnd = list.FirstOrDefault(f => f.Id == provider.SyncHourEnd);
        }
        #region Props
        /// <summary>
        /// Hidden from the grid; the value is still copied from the entity.
        /// </summary>
        [Browsable(false)]
        public long Id { get; set; }
        [DisplayName("Selected"), Category("Settings"), Description("Set to true to make this the active provider.")]
        public bool Selected { get; set; }
        /// <summary>
        /// Hidden as well, even though it also carries a DisplayName and a Category.
        /// </summary>
        [Browsable(false), DisplayName("Name"), Category("Settings")]
        public string Name { get; set; }
        
        [DisplayName("Merchant Id"), Category("Settings")]
        public string MerchantId { get; set; }
        [DisplayName("Password"), Category("Settings")]
        public string Password { get; set; }
        [DisplayName("Access Id"), Category("Settings")]
        public string AccessId { get; set; }
        [DisplayName("Access Token"), Category("Settings")]
        public string AccessToken { get; set; }
        [DisplayName("Use URL"), Category("Settings")]
        public bool UseURL { get; set; }
        [DisplayName("WebStore URL"), Category("Settings")]
        public string WebStoreURL { get; set; }
        [DisplayName("Pull Interval In Minutes"), Category("Settings")]
        public int PollIntervalInMinutes { get; set; }
        [DisplayName("Sync Qty Interval In Minutes"), Category("Settings")]
        public int SyncQtyIntervalMinutes { get; set; }
        [DisplayName("Sync Order Interval In Minutes"), Category("Settings")]
        public int SyncOrderIntervalMinutes { get; set; }
        [DisplayName("Push Store Quantities"), Category("Settings")]
        public bool PushStoreQuantities { get; set; }
        [DisplayName("Pull Web Orders"), Category("Settings")]
        public bool PullWebOrders { get; set; }
        [DisplayName("Disabled"), Category("Settings")]
        public bool Disabled { get; set; }
        [DisplayName("Cart Type"), Category("Settings")]
        public string CartType { get; set; }
        /// <summary>
        /// Shown as a named choice through EmployeeNameConverter, while the entity stores only the
        /// employee id.
        /// </summary>
        [DisplayName("User for RT Transactions"), Category("Settings"), TypeConverter(typeof(EmployeeNameConverter))]
        public FilterTypeBase EmployeeForNewTransactions { get; set; }
        [DisplayName("Sync Start Hour"), Category("Settings"), TypeConverter(typeof(HourFilterConverter))]
        public FilterTypeBase SyncHourStart { get; set; }
        [DisplayName("Sync End Hour"), Category("Settings"), TypeConverter(typeof(HourFilterConverter))]
        public FilterTypeBase SyncHourEnd { get; set; }
        #endregion
    }

    public class ProviderViewModel : BaseViewModel
    {
        /// <summary>
        /// The entity and its editable copy are exposed as public fields.
        /// </summary>
        public WebStoreProvider _provider;
        public EditWebStoreProviderProperties _providerProps;
        public ProviderViewModel(WebStoreProvider provider)
        {
            _provider = provider;
            // The copy is taken once, so later changes to the entity do not appear in
            // _providerProps.
            _providerProps = new EditWebStoreProviderProperties(provider);
        }

        /// <summary>
        /// Returns an empty string when either the provider or its Name is null.
        /// </summary>
        public string ProviderName { get { return _provider?.Name ?? string.Empty; } }
    }
}
