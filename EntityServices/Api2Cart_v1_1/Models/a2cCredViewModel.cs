using System;
using System.Collections.Generic;
using EntityServices.Interfaces;
using RT2_5.Models;
using RT2_5.Models.Api2Cart_v1_1;
using RT2_5.Models.Api2Cart_v1_1.Json;
using RT2_5.Models.Api2Cart_v1_1.RequestJson;

namespace EntityServices.Api2Cart_v1_1.Models
{
    /// <summary>
    /// A cart credential being edited, with its warehouses, carriers, web products and orders, and the
    /// paged pulls of its web products and variants. Edits reach the entity through UpdateEntity.
    /// </summary>
    public class a2cCredViewModel
    {
        private string _productCursor;
        private string _variantIds;
        private string _variantCursor;

        public a2cCredViewModel(A2Cv1_1_Creds cred)
        {
            Entity = cred;
            WebStoreProviderId = cred.WebStoreProviderId;
            ApiKey = cred.ApiKey;
            StoreKey = cred.StoreKey;
            CartType = cred.CartType;
            SiteName = cred.SiteName;
            SiteUrl = cred.SiteUrl;
            SyncQtysByWarehouse = cred.SyncQtysByWarehouse;
            IsValid = cred.IsValid;
            MinOrderModifiedAt = cred.MinOrderModifiedAt;
            IsWholesaleCart = cred.IsWholesaleCart;
            PushProductsAsPublished = cred.PushProductsAsPublished;
        }

        public A2Cv1_1_Creds Entity { get; }
        public long Id => Entity.Id;
        public long WebStoreProviderId { get; set; }
        public string ApiKey { get; set; }
        public string StoreKey { get; set; }
        public string CartType { get; set; }
        public string SiteName { get; set; }
        public string SiteUrl { get; set; }
        public bool SyncQtysByWarehouse { get; set; }
        public bool IsValid { get; set; }
        public DateTime MinOrderModifiedAt { get; set; }
        public bool IsWholesaleCart { get; set; }
        public bool PushProductsAsPublished { get; set; }

        /// <summary>The Api2Cart connection with the current keys.</summary>
        public a2cConnection API => new a2cConnection(ApiKey, StoreKey);

        /// <summary>Records asked for per page by the pulls.</summary>
        public int PullPageSize { get; set; } = 100;

        /// <summary>Api2Cart calls made by this cart's pulls.</summary>
        public int TotalApiCalls { get; set; }

        public List<a2cWarehouseViewModel> Warehouses { get; set; } = new List<a2cWarehouseViewModel>();
        public List<a2cCarrierViewModel> CarrierInfo { get; set; } = new List<a2cCarrierViewModel>();
        public List<a2cProductViewModel> WebProducts { get; } = new List<a2cProductViewModel>();
        public List<a2cOrderViewModel> WebOrders { get; } = new List<a2cOrderViewModel>();

        /// <summary>How many web products the product pull will read.</summary>
        public int PullProducts_MaxResults { get; private set; }

        /// <summary>The web products read so far.</summary>
        public List<Product> PullProducts_Results { get; private set; } = new List<Product>();

        /// <summary>Percent of the web products read so far.</summary>
        public int PullProducts_Progress => PullProducts_MaxResults > 0 ? Math.Min(100, PullProducts_Results.Count * 100 / PullProducts_MaxResults) : 100;

        /// <summary>The variants read so far.</summary>
        public List<Children> PullVariants_Results { get; private set; } = new List<Children>();

        /// <summary>
        /// Copies the edited values onto the entity.
        /// </summary>
        public void UpdateEntity()
        {
            Entity.WebStoreProviderId = WebStoreProviderId;
            Entity.ApiKey = ApiKey;
            Entity.StoreKey = StoreKey;
            Entity.CartType = CartType;
            Entity.SiteName = SiteName;
            Entity.SiteUrl = SiteUrl;
            Entity.SyncQtysByWarehouse = SyncQtysByWarehouse;
            Entity.IsValid = IsValid;
            Entity.MinOrderModifiedAt = MinOrderModifiedAt;
            Entity.IsWholesaleCart = IsWholesaleCart;
            Entity.PushProductsAsPublished = PushProductsAsPublished;
        }

        /// <summary>
        /// Starts a product pull: reads the first page and the number of products.
        /// </summary>
        public void PullProducts_Initialize(ILoggingService logger, string loggingLevel)
        {
            PullProducts_Results = new List<Product>();
            var response = Call(a2cProduct.list(API, new productListParams { UseCursor = true, Start = 0, Count = PullPageSize }), logger, loggingLevel);
            PullProducts_MaxResults = response.TotalCount;
            PullProducts_Results.AddRange(response.ProductList ?? new List<Product>());
            _productCursor = response.PageNext;
        }

        /// <summary>
        /// Reads the next page of products; false when no page is left.
        /// </summary>
        public bool PullProducts_GetPage(ILoggingService logger, string loggingLevel)
        {
            if (string.IsNullOrWhiteSpace(_productCursor))
            {
                return false;
            }
            var response = Call(a2cProduct.list(API, new productListParams { UseCursor = true, PageCursor = _productCursor }), logger, loggingLevel);
            PullProducts_Results.AddRange(response.ProductList ?? new List<Product>());
            _productCursor = response.PageNext;
            return !string.IsNullOrWhiteSpace(_productCursor);
        }

        /// <summary>
        /// Starts a variant pull with no variants read.
        /// </summary>
        public void PullVariants_Initialize()
        {
            PullVariants_Results = new List<Children>();
        }

        /// <summary>
        /// Starts reading the variants of the given web products.
        /// </summary>
        public void PullVariants_QueryStart(List<string> webIds)
        {
            _variantIds = string.Join(",", webIds);
            _variantCursor = null;
        }

        /// <summary>
        /// Reads the next page of variants; false when no page is left.
        /// </summary>
        public bool PullVariants_GetPage(ILoggingService logger, string loggingLevel)
        {
            if (_variantIds == null)
            {
                return false;
            }
            var query = _variantCursor == null
                ? new childItemListParams { start = 0, count = PullPageSize, product_ids = _variantIds }
                : new childItemListParams { page_cursor = _variantCursor };
            var response = Call(a2cProduct.childItemList(API, query), logger, loggingLevel);
            PullVariants_Results.AddRange(response.ChildList ?? new List<Children>());
            _variantCursor = response.PageNext;
            if (string.IsNullOrWhiteSpace(_variantCursor))
            {
                _variantIds = null;
            }
            return _variantIds != null;
        }

        private a2cResponse Call(a2cResponse response, ILoggingService logger, string loggingLevel)
        {
            TotalApiCalls++;
            if (response.FetchException != null)
            {
                logger?.LogInfo($"{SiteName}: {response.FetchException.Message}", loggingLevel);
            }
            return response;
        }
    }
}
