using System;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    /// <summary>Columns of a web-store provider's settings.</summary>
    public abstract class WebStoreProviderDataRow : Entity
    {
        public long Id { get; set; }

        public long CompanyCode { get; set; }

        /// <summary>The provider name (e.g. "Api2Cart v1.1").</summary>
        public string Name { get; set; }

        /// <summary>True for the company's active provider.</summary>
        public bool Selected { get; set; }

        public string MerchantId { get; set; }

        public string Password { get; set; }

        public string AccessId { get; set; }

        public string AccessToken { get; set; }

        public bool UseUrl { get; set; }

        public string WebStoreUrl { get; set; }

        public int PollIntervalInMinutes { get; set; }

        public int SyncOrderIntervalMinutes { get; set; }

        public int SyncQtyIntervalMinutes { get; set; }

        public bool PushStoreQuantities { get; set; }

        public bool PullWebOrders { get; set; }

        public bool Disabled { get; set; }

        public string CartType { get; set; }

        /// <summary>The employee id given to transactions made from web orders.</summary>
        public long? EmployeeForNewTransactions { get; set; }

        /// <summary>First hour (0-23) of the sync window.</summary>
        public int SyncHourStart { get; set; }

        /// <summary>End hour of the sync window (0 = midnight).</summary>
        public int SyncHourEnd { get; set; }
    }

    /// <summary>A web-store provider configured for a company.</summary>
    public class WebStoreProvider : WebStoreProviderDataRow
    {
        /// <summary>A new provider of the company, added to the manager.</summary>
        public static WebStoreProvider Create(PersistenceManager pm, long companyCode, IModelLogger logger, string loggingLevel)
        {
            var provider = EntityFactory.Create<WebStoreProvider>(pm, logger, loggingLevel);
            provider.CompanyCode = companyCode;
            return provider;
        }
    }

    /// <summary>Columns of a web store's (cart's) Api2Cart credentials.</summary>
    public abstract class A2Cv1_1_CredsDataRow : Entity
    {
        public long Id { get; set; }

        public long WebStoreProviderId { get; set; }

        public string ApiKey { get; set; }

        public string StoreKey { get; set; }

        public string CartType { get; set; }

        public string SiteName { get; set; }

        public string SiteUrl { get; set; }

        public bool SyncQtysByWarehouse { get; set; }

        /// <summary>True once the keys passed the cart.info test.</summary>
        public bool IsValid { get; set; }

        /// <summary>Orders modified before this are not pulled.</summary>
        public DateTime MinOrderModifiedAt { get; set; }

        public bool IsWholesaleCart { get; set; }

        public bool PushProductsAsPublished { get; set; }
    }

    /// <summary>A web store's Api2Cart credentials.</summary>
    public class A2Cv1_1_Creds : A2Cv1_1_CredsDataRow
    {
        /// <summary>New credentials, added to the manager.</summary>
        public static A2Cv1_1_Creds Create(PersistenceManager pm, IModelLogger logger, string loggingLevel)
        {
            return EntityFactory.Create<A2Cv1_1_Creds>(pm, logger, loggingLevel);
        }
    }

    /// <summary>Columns of a web store's warehouse and its inventory-group mapping.</summary>
    public abstract class A2Cv1_1_WarehouseDataRow : Entity
    {
        public long Id { get; set; }

        public long WebStoreProviderId { get; set; }

        public long Api2CartCredId { get; set; }

        /// <summary>The warehouse (or legacy store) id in the web store.</summary>
        public string WebId { get; set; }

        public string WebName { get; set; }

        /// <summary>The mapped inventory group.</summary>
        public long? InvGroupId { get; set; }

        /// <summary>The A2Cv1_1_Carrier.Id used for its orders.</summary>
        public long? DefaultCarrierId { get; set; }

        /// <summary>True for the placeholder of a single-store cart.</summary>
        public bool IsDefault { get; set; }
    }

    /// <summary>A web store's warehouse.</summary>
    public class A2Cv1_1_Warehouse : A2Cv1_1_WarehouseDataRow
    {
        /// <summary>A new warehouse, added to the manager.</summary>
        public static A2Cv1_1_Warehouse Create(PersistenceManager pm, IModelLogger logger, string loggingLevel)
        {
            return EntityFactory.Create<A2Cv1_1_Warehouse>(pm, logger, loggingLevel);
        }
    }

    /// <summary>Columns of a web store's shipping carrier.</summary>
    public abstract class A2Cv1_1_CarrierDataRow : Entity
    {
        public long Id { get; set; }

        public long WebProviderId { get; set; }

        public long Api2CartCredId { get; set; }

        /// <summary>The carrier id in the web store.</summary>
        public string CarrierId { get; set; }

        public string Name { get; set; }

        public bool Active { get; set; }
    }

    /// <summary>A web store's shipping carrier.</summary>
    public class A2Cv1_1_Carrier : A2Cv1_1_CarrierDataRow
    {
        /// <summary>A new carrier, added to the manager.</summary>
        public static A2Cv1_1_Carrier Create(PersistenceManager pm, IModelLogger logger, string loggingLevel)
        {
            return EntityFactory.Create<A2Cv1_1_Carrier>(pm, logger, loggingLevel);
        }
    }

    /// <summary>Columns of a stored web product.</summary>
    public abstract class A2Cv1_1_ProductDataRow : TrackedEntity
    {
        public long Id { get; set; }

        public long WebStoreProviderId { get; set; }

        public long Api2CartCredId { get; set; }

        /// <summary>The product id in the web store.</summary>
        public string WebId { get; set; }

        public string WebModel { get; set; }

        public string WebName { get; set; }

        public string WebDescription { get; set; }

        public DateTime WebCreateDate { get; set; }

        public DateTime WebModifyDate { get; set; }
    }

    /// <summary>A stored web product.</summary>
    public class A2Cv1_1_Product : A2Cv1_1_ProductDataRow
    {
        /// <summary>The product's variants.</summary>
        public EntityList<A2Cv1_1_Variant> A2Cv1_1_Variants => GetChildren<A2Cv1_1_Variant>(EntityRelations.A2Cv1_1_Product_A2Cv1_1_Variant);

        /// <summary>A new product, added to the manager.</summary>
        public static A2Cv1_1_Product Create(PersistenceManager pm, IModelLogger logger, string loggingLevel)
        {
            return EntityFactory.Create<A2Cv1_1_Product>(pm, logger, loggingLevel);
        }
    }

    /// <summary>Columns of a stored web variant and its catalogue mapping.</summary>
    public abstract class A2Cv1_1_VariantDataRow : TrackedEntity
    {
        public long Id { get; set; }

        public long WebStoreProviderId { get; set; }

        public long Api2CartCredId { get; set; }

        /// <summary>The owning A2Cv1_1_Product.Id.</summary>
        public long A2CProductId { get; set; }

        /// <summary>The variant id in the web store (empty for a product's default variant).</summary>
        public string WebVariantId { get; set; }

        public string WebModel { get; set; }

        public string WebSku { get; set; }

        public string WebName { get; set; }

        public decimal WebPrice { get; set; }

        public string Size1OptionId { get; set; }

        public string Size1ValueId { get; set; }

        public string Size1ValueName { get; set; }

        public string Size2OptionId { get; set; }

        public string Size2ValueId { get; set; }

        public string Size2ValueName { get; set; }

        public string ColorOptionId { get; set; }

        public string ColorValueId { get; set; }

        public string ColorValueName { get; set; }

        public bool IsDefaultVariant { get; set; }

        public DateTime WebCreateDate { get; set; }

        public DateTime WebModifyDate { get; set; }

        /// <summary>The mapped catalogue product id.</summary>
        public long? RtProductid { get; set; }
    }

    /// <summary>A stored web variant.</summary>
    public class A2Cv1_1_Variant : A2Cv1_1_VariantDataRow
    {
        /// <summary>A new variant, added to the manager.</summary>
        public static A2Cv1_1_Variant Create(PersistenceManager pm, IModelLogger logger, string loggingLevel)
        {
            return EntityFactory.Create<A2Cv1_1_Variant>(pm, logger, loggingLevel);
        }
    }

    /// <summary>Columns of a quantity push request.</summary>
    public abstract class A2Cv1_1_PushRequestsDataRow : Entity
    {
        public long Id { get; set; }

        public long ProductId { get; set; }

        public long InvGroupId { get; set; }

        /// <summary>The quantity to set, or null for an adjustment.</summary>
        public decimal? SetQty { get; set; }

        /// <summary>The change to apply when SetQty is null.</summary>
        public decimal? AdjustQty { get; set; }

        public bool IsProcessed { get; set; }

        public DateTime CreateDate { get; set; }
    }

    /// <summary>A request to push a product's quantity in an inventory group to the web stores.</summary>
    public class A2Cv1_1_PushRequests : A2Cv1_1_PushRequestsDataRow
    {
        /// <summary>True when the request sets the quantity.</summary>
        public bool SetQtyNotNull => SetQty != null;
    }
}
