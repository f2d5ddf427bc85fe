/*
 * Persisted rows for web orders pulled from web stores, their items, the sales transactions made
 * from them with their lines, and a product's quantity per inventory group. Each abstract DataRow
 * class holds the columns, and its concrete subclass adds navigation through EntityRelations. An
 * order reaches its items through Api2Cart_OrderItem.A2COrderId and its transactions through
 * Transaction.A2COrderId, and a transaction reaches its lines through
 * TransactionDetail.TransactionId. Only orders and transactions derive from TrackedEntity, so only
 * they get CreateDate and ModifyDate stamped in OnSaving.
 */
using System;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    /// <summary>Columns of a web order pulled from a web store.</summary>
    public abstract class Api2Cart_OrderDataRow : TrackedEntity
    {
        /// <summary>
        /// Both relations in EntityRelations that start from an order join on this Id, so changing
        /// it detaches the order's items and transactions.
        /// </summary>
        public long Id { get; set; }

        public long CompanyCode { get; set; }

        public long WebStoreProviderId { get; set; }

        public long Api2CartCredId { get; set; }

        /// <summary>The inventory group of the order's warehouse.</summary>
        public long? InvGroupId { get; set; }

        /// <summary>The order's id in the web store.</summary>
        public string WebId { get; set; }

        /// <summary>The order number shown by the web store.</summary>
        public string WebOrderId { get; set; }

        public string Status { get; set; }

        public string OrderType { get; set; }

        public string WebCustomerId { get; set; }

        public string WebCustomerFirstName { get; set; }

        public string WebCustomerLastName { get; set; }

        public string WebCustomerEmail { get; set; }

        public string ShippingFirstName { get; set; }

        public string ShippingLastName { get; set; }

        public string ShippingAddress1 { get; set; }

        public string ShippingAddress2 { get; set; }

        public string ShippingCity { get; set; }

        public string ShippingState { get; set; }

        public string ShippingZip { get; set; }

        public string BillingFirstName { get; set; }

        public string BillingLastName { get; set; }

        public string BillingAddress1 { get; set; }

        public string BillingAddress2 { get; set; }

        public string BillingCity { get; set; }

        public string BillingState { get; set; }

        public string BillingZip { get; set; }

        public decimal SubTotal { get; set; }

        public decimal Tax { get; set; }

        public decimal Total { get; set; }

        /// <summary>
        /// Holds the store's own timestamps, kept apart from the inherited CreateDate and
        /// ModifyDate, which OnSaving fills from the local clock and overwrites with the current
        /// time on every save.
        /// </summary>
        public DateTime WebCreateDate { get; set; }

        public DateTime WebModifyDate { get; set; }
    }

    /// <summary>A web order.</summary>
    public class Api2Cart_Order : Api2Cart_OrderDataRow
    {
        /// <summary>The order's items.</summary>
        public EntityList<Api2Cart_OrderItem> Api2Cart_OrderItems => GetChildren<Api2Cart_OrderItem>(EntityRelations.Api2Cart_Order_Api2Cart_OrderItem);

        /// <summary>The transactions made from the order.</summary>
        public EntityList<Transaction> Transactions => GetChildren<Transaction>(EntityRelations.Api2Cart_Order_Transaction);
    }

    /// <summary>Columns of a web order's item.</summary>
    public abstract class Api2Cart_OrderItemDataRow : Entity
    {
        /// <summary>
        /// viewA2Cv1_1_OrderDetails shows this value as its row Id; an order with no items appears
        /// there once, under minus the order's Id.
        /// </summary>
        public long Id { get; set; }

        /// <summary>The owning Api2Cart_Order.Id.</summary>
        public long A2COrderId { get; set; }

        public string WebOrderProductId { get; set; }

        public string WebProductId { get; set; }

        public string WebVariantId { get; set; }

        /// <summary>The mapped catalogue product id.</summary>
        public long? RtProductId { get; set; }

        public string VariantSku { get; set; }

        public string VariantName { get; set; }

        public string Size1 { get; set; }

        public string Size2 { get; set; }

        public string Color { get; set; }

        public decimal UnitPrice { get; set; }

        public decimal Quantity { get; set; }

        public decimal Tax_Percent { get; set; }

        public decimal Tax_Amount { get; set; }

        public decimal TotalPrice { get; set; }
    }

    /// <summary>A web order's item.</summary>
    public class Api2Cart_OrderItem : Api2Cart_OrderItemDataRow
    {
    }

    /// <summary>Columns of a sales transaction (header).</summary>
    public abstract class TransactionDataRow : TrackedEntity
    {
        /// <summary>
        /// Each TransactionDetail.TransactionId that matches this value puts that line under this
        /// transaction through Transaction_TransactionDetail.
        /// </summary>
        public long Id { get; set; }

        public long CompanyCode { get; set; }

        public long InvGroupId { get; set; }

        /// <summary>
        /// Nullable, like EmployeeId below, so a transaction can be saved with neither a
        /// workstation nor an employee.
        /// </summary>
        public long? WorkstationId { get; set; }

        public long? EmployeeId { get; set; }

        /// <summary>The web order it was made from.</summary>
        public long? A2COrderId { get; set; }

        public string TransactionNumber { get; set; }

        public string TransactionStatus { get; set; }

        public string TransactionType { get; set; }

        public decimal Subtotal { get; set; }

        public decimal Taxes { get; set; }

        public decimal Total { get; set; }

        public bool IsPickupInStore { get; set; }

        /// <summary>
        /// StartDate and EndDate are nullable, unlike the TrackedEntity dates that OnSaving always
        /// fills.
        /// </summary>
        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string CustomerPhone { get; set; }

        public string CustomerEmail { get; set; }
    }

    /// <summary>A sales transaction.</summary>
    public class Transaction : TransactionDataRow
    {
        /// <summary>The transaction's lines.</summary>
        public EntityList<TransactionDetail> TransactionDetails => GetChildren<TransactionDetail>(EntityRelations.Transaction_TransactionDetail);
    }

    /// <summary>Columns of a transaction line.</summary>
    public abstract class TransactionDetailDataRow : Entity
    {
        /// <summary>
        /// viewA2Cv1_1_TransactionDetails uses this value as its row Id; a transaction with no
        /// lines shows there once, with minus the transaction's Id.
        /// </summary>
        public long Id { get; set; }

        public long TransactionId { get; set; }

        /// <summary>
        /// Nullable, so a line can carry its Sku, Description and sizes without pointing at a
        /// catalogue product.
        /// </summary>
        public long? ProductId { get; set; }

        public string Sku { get; set; }

        public string Description { get; set; }

        public string Size1 { get; set; }

        public string Size2 { get; set; }

        public string Color { get; set; }

        public decimal UnitPrice { get; set; }

        public decimal Quantity { get; set; }

        public decimal PriceExt { get; set; }
    }

    /// <summary>A transaction line.</summary>
    public class TransactionDetail : TransactionDetailDataRow
    {
    }

    /// <summary>Columns of a product's quantity in an inventory group.</summary>
    public abstract class InvStoreQtyDataRow : Entity
    {
        public long Id { get; set; }

        /// <summary>
        /// viewInvStoreQty reads these rows together with the product's Sku and Description and the
        /// group's name.
        /// </summary>
        public long ProductId { get; set; }

        public long InvGroupId { get; set; }

        /// <summary>
        /// Kept separate from UOMStoreQty, so the quantity held through other units of measure can
        /// be read on its own.
        /// </summary>
        public decimal StoreQuantity { get; set; }

        /// <summary>Quantity held through other units of measure.</summary>
        public decimal UOMStoreQty { get; set; }
    }

    /// <summary>A product's quantity in an inventory group.</summary>
    public class InvStoreQty : InvStoreQtyDataRow
    {
    }
}
