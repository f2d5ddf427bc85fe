using System;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    /// <summary>Columns of the head-office product list view.</summary>
    public abstract class viewProductListHODataRow : Entity
    {
        /// <summary>The product id.</summary>
        public long Id { get; set; }

        /// <summary>The style code shared by the style's items.</summary>
        public string Sku { get; set; }

        /// <summary>The item code.</summary>
        public string SkuExtended { get; set; }

        public string Description { get; set; }

        public string Size1 { get; set; }

        public string Size2 { get; set; }

        public string Color { get; set; }

        public string Barcode { get; set; }

        public decimal Price { get; set; }

        public decimal AverageCost { get; set; }

        public bool IsNonInventory { get; set; }

        public bool IsTaxable { get; set; }

        /// <summary>How many products have this Barcode.</summary>
        public int BarcodeCount { get; set; }

        /// <summary>How many products have this SkuExtended.</summary>
        public int SkuCount { get; set; }
    }

    /// <summary>A catalogue product as the head office lists it.</summary>
    public class viewProductListHO : viewProductListHODataRow
    {
    }

    /// <summary>Columns of the store quantity view.</summary>
    public abstract class viewInvStoreQtyDataRow : Entity
    {
        /// <summary>The InvStoreQty id.</summary>
        public long Id { get; set; }

        public long ProductId { get; set; }

        public long InvGroupId { get; set; }

        public string Sku { get; set; }

        public string SkuExtended { get; set; }

        public string Description { get; set; }

        public string InvGroupName { get; set; }

        public decimal StoreQuantity { get; set; }

        public decimal UOMStoreQty { get; set; }
    }

    /// <summary>A product's quantity in an inventory group, with product and group names.</summary>
    public class viewInvStoreQty : viewInvStoreQtyDataRow
    {
    }

    /// <summary>Columns of the inventory group view.</summary>
    public abstract class viewInvGroupDetailsDataRow : Entity
    {
        /// <summary>The key.</summary>
        [Key]
        public long InvGroupId { get; set; }

        public long CompanyCode { get; set; }

        public string DisplayName { get; set; }
    }

    /// <summary>An inventory group for lookups.</summary>
    public class viewInvGroupDetails : viewInvGroupDetailsDataRow
    {
    }

    /// <summary>Columns of the employee user-name view.</summary>
    public abstract class viewEmployeeUsernameDataRow : Entity
    {
        /// <summary>The key.</summary>
        [Key]
        public long EmployeeId { get; set; }

        public long CompanyCode { get; set; }

        public string UserName { get; set; }

        public bool IsActive { get; set; }
    }

    /// <summary>An employee's user name for lookups.</summary>
    public class viewEmployeeUsername : viewEmployeeUsernameDataRow
    {
    }

    /// <summary>
    /// Columns of the web order view: the order's columns, one row per order item (Id is the item's id; an order without items
    /// has one row, Id = -order id).
    /// </summary>
    public abstract class viewA2Cv1_1_OrderDetailsDataRow : Api2Cart_OrderDataRow
    {
        public long A2COrderId { get; set; }

        public long? A2COrderItemId { get; set; }

        public string WebProductId { get; set; }

        public string WebVariantId { get; set; }

        public long? RtProductId { get; set; }

        public string VariantSku { get; set; }

        public string VariantName { get; set; }

        public string Size1 { get; set; }

        public string Size2 { get; set; }

        public string Color { get; set; }

        public decimal? UnitPrice { get; set; }

        public decimal? Quantity { get; set; }

        public decimal? Tax_Percent { get; set; }

        public decimal? Tax_Amount { get; set; }

        public decimal? TotalPrice { get; set; }
    }

    /// <summary>A web order with one of its items.</summary>
    public class viewA2Cv1_1_OrderDetails : viewA2Cv1_1_OrderDetailsDataRow
    {
    }

    /// <summary>Columns of the web-order transaction view: one row per transaction line (a transaction without lines has one row, Id = -transaction id).</summary>
    public abstract class viewA2Cv1_1_TransactionDetailsDataRow : Entity
    {
        /// <summary>The line id, or minus the transaction id when it has no lines.</summary>
        public long Id { get; set; }

        public long TransactionId { get; set; }

        public long A2COrderId { get; set; }

        public long WebStoreProviderId { get; set; }

        public long Api2CartCredId { get; set; }

        public string TransactionNumber { get; set; }

        public string TransactionStatus { get; set; }

        public string TransactionType { get; set; }

        public decimal Subtotal { get; set; }

        public decimal Taxes { get; set; }

        public decimal Total { get; set; }

        public bool IsPickupInStore { get; set; }

        /// <summary>The inventory group's name.</summary>
        public string StoreName { get; set; }

        public string WorkstationName { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string CustomerPhone { get; set; }

        public string CustomerEmail { get; set; }

        public string SkuDisplay { get; set; }

        public string DescriptionDisplay { get; set; }

        public string Size1Display { get; set; }

        public string Size2Display { get; set; }

        public string ColorDisplay { get; set; }

        public decimal? UnitPrice { get; set; }

        public decimal? QuantityDisplay { get; set; }

        public decimal? PriceExt { get; set; }
    }

    /// <summary>A transaction made from a web order, with one of its lines.</summary>
    public class viewA2Cv1_1_TransactionDetails : viewA2Cv1_1_TransactionDetailsDataRow
    {
    }

    /// <summary>Columns of the server connection check view.</summary>
    public abstract class viewCheckServerConnectionDataRow : Entity
    {
        public long Id { get; set; }

        /// <summary>The database server's clock.</summary>
        public DateTime ServerTime { get; set; }
    }

    /// <summary>A single row read to check that the database answers.</summary>
    public class viewCheckServerConnection : viewCheckServerConnectionDataRow
    {
    }
}
