/*
 * View models that sit between Api2Cart replies and stored entities: warehouses, carriers,
 * products with variants, and orders with items, fulfilments and transactions. Most types have two
 * constructors, one taking an Api2Cart reply object (warehouse, Carrier_Info, Product, Children,
 * Order) and one taking a stored entity or view row, and each fills a different subset of the
 * properties. Warehouse and carrier models keep their entity and write edits back through
 * UpdateEntity, which needs Entity to be set. The variant built from a pulled Children resolves
 * its option values through a2cUtilities.ExtractOptionVMs and sorts them into Size1, Size2 and
 * Color slots. A product's counts are computed from its Variants list on every read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntityServices.Util;
using EntityServices.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Api2Cart_v1_1.Json;

namespace EntityServices.Api2Cart_v1_1.Models
{
    /// <summary>
    /// A cart warehouse and its mapping to an inventory group and a default carrier.
    /// </summary>
    public class a2cWarehouseViewModel
    {
        /// <summary>
        /// Leaves every member at its default (Entity null, InvGroupId and DefaultCarrierId null,
        /// Api2CartCredId 0, IsDefault false), so the caller fills it and must assign Entity before
        /// calling UpdateEntity.
        /// </summary>
        public a2cWarehouseViewModel()
        {
        }

        /// <summary>
        /// Keeps the stored warehouse as Entity so UpdateEntity can later write to that same
        /// object, and copies its current mapping for editing.
        /// </summary>
        public a2cWarehouseViewModel(A2Cv1_1_Warehouse warehouse)
        {
            Entity = warehouse;
            Api2CartCredId = warehouse.Api2CartCredId;
            WebId = warehouse.WebId;
            WebName = warehouse.WebName;
            InvGroupId = warehouse.InvGroupId;
            DefaultCarrierId = warehouse.DefaultCarrierId;
            IsDefault = warehouse.IsDefault;
        }

        /// <summary>
        /// From an Api2Cart reply only the web id and name are known; Entity stays null, both
        /// mapping ids stay null and Api2CartCredId stays 0.
        /// </summary>
        public a2cWarehouseViewModel(warehouse warehouse)
        {
            WebId = warehouse.id;
            WebName = warehouse.name;
        }

        public A2Cv1_1_Warehouse Entity { get; set; }
        public long Api2CartCredId { get; set; }
        public string WebId { get; set; }
        public string WebName { get; set; }
        public long? InvGroupId { get; set; }
        public long? DefaultCarrierId { get; set; }

        /// <summary>The single store of a cart that reports no warehouses.</summary>
        public bool IsDefault { get; set; }

        /// <summary>
        /// Copies the edited values onto the entity, and takes its credential id.
        /// </summary>
        public void UpdateEntity()
        {
            // Every line dereferences Entity, so a model built from a reply or with the
            // parameterless constructor throws here unless Entity was assigned first.
            Entity.WebId = WebId;
            Entity.WebName = WebName;
            Entity.InvGroupId = InvGroupId;
            Entity.DefaultCarrierId = DefaultCarrierId;
            Entity.IsDefault = IsDefault;
            // Here the copy runs from entity to model: Api2CartCredId is never written to the
            // entity, and any value set on the model is replaced by the entity's.
            Api2CartCredId = Entity.Api2CartCredId;
        }
    }

    /// <summary>
    /// A shipping carrier of a cart.
    /// </summary>
    public class a2cCarrierViewModel
    {
        /// <summary>
        /// Keeps the stored carrier as Entity for UpdateEntity and copies its fields for editing.
        /// </summary>
        public a2cCarrierViewModel(A2Cv1_1_Carrier carrier)
        {
            Entity = carrier;
            Api2CartCredId = carrier.Api2CartCredId;
            CarrierId = carrier.CarrierId;
            Name = carrier.Name;
            Active = carrier.Active;
        }

        /// <summary>
        /// From an Api2Cart carrier reply, Entity stays null, so Id reads 0 and Api2CartCredId
        /// stays 0 until a caller sets them.
        /// </summary>
        public a2cCarrierViewModel(Carrier_Info carrier)
        {
            CarrierId = carrier.id;
            Name = carrier.name;
            Active = carrier.active;
        }

        public A2Cv1_1_Carrier Entity { get; set; }

        /// <summary>The entity's id (0 until it has one).</summary>
        public long Id => Entity?.Id ?? 0;
        public long Api2CartCredId { get; set; }
        public string CarrierId { get; set; }
        public string Name { get; set; }
        public bool Active { get; set; }

        /// <summary>
        /// Copies the values onto the entity, and takes its credential id.
        /// </summary>
        public void UpdateEntity()
        {
            // Needs a non-null Entity, as in the warehouse model; only the three carrier fields
            // are written.
            Entity.CarrierId = CarrierId;
            Entity.Name = Name;
            Entity.Active = Active;
            // As with warehouses, the credential id flows from the entity back into the model,
            // never the other way.
            Api2CartCredId = Entity.Api2CartCredId;
        }
    }

    /// <summary>
    /// A web product with its variants.
    /// </summary>
    public class a2cProductViewModel
    {
        /// <summary>
        /// Built from a pulled product: Id, WebStoreProviderId and Api2CartCredId stay 0 and Entity
        /// null. Both dates go through Dates.ToDate from the reply's fields, and Variants starts
        /// empty for the caller to fill.
        /// </summary>
        public a2cProductViewModel(Product product)
        {
            WebId = product.id;
            Name = product.name;
            Sku = product.u_sku;
            U_Model = product.u_model;
            Description = product.description;
            WebCreateDate = Dates.ToDate(product.create_at);
            ModifiedAt = Dates.ToDate(product.modified_at);
        }

        /// <summary>
        /// From a stored product. Sku is not read here and stays null, and Variants again starts
        /// empty.
        /// </summary>
        public a2cProductViewModel(A2Cv1_1_Product product)
        {
            Entity = product;
            Id = product.Id;
            WebStoreProviderId = product.WebStoreProviderId;
            Api2CartCredId = product.Api2CartCredId;
            WebId = product.WebId;
            Name = product.WebName;
            U_Model = product.WebModel;
            Description = product.WebDescription;
            WebCreateDate = product.WebCreateDate;
            ModifiedAt = product.WebModifyDate;
        }

        public A2Cv1_1_Product Entity { get; set; }
        public long Id { get; set; }
        public long WebStoreProviderId { get; set; }
        public long Api2CartCredId { get; set; }
        public string WebId { get; set; }
        public string Name { get; set; }
        public string Sku { get; set; }
        public string U_Model { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Neither constructor sets these three option ids, so they stay null until a caller
        /// assigns them.
        /// </summary>
        public string Size1OptionId { get; set; }
        public string Size2OptionId { get; set; }
        public string ColorOptionId { get; set; }
        public DateTime WebCreateDate { get; set; }
        public DateTime ModifiedAt { get; set; }
        public List<a2cVariantViewModel> Variants { get; } = new List<a2cVariantViewModel>();
        /// <summary>
        /// These counts are recomputed on every read from Variants, so they follow any variants
        /// added after construction.
        /// </summary>
        public int VariantCount => Variants.Count;
        /// <summary>
        /// IsMapped is false for a null or non-positive RTProductId; variants with RTProductId 5,
        /// null and 0 give an unmapped count of 2.
        /// </summary>
        public int UnmappedVariantCount => Variants.Count(c => !c.IsMapped);
        /// <summary>
        /// Counts distinct non-blank size values: names "M", "M", "L" and "" give 2. Comparison is
        /// case-sensitive, so "m" and "M" count as two.
        /// </summary>
        public int Size1Count => Distinct(v => v.Size1ValueName);
        public int Size2Count => Distinct(v => v.Size2ValueName);
        public int ColorCount => Distinct(v => v.ColorValueName);

        /// <summary>
        /// Shared by the three value counts: blank or null values are dropped before Distinct, so
        /// variants with no value in a slot add nothing.
        /// </summary>
        private int Distinct(Func<a2cVariantViewModel, string> value) =>
            Variants.Select(value).Where(w => !string.IsNullOrWhiteSpace(w)).Distinct().Count();
    }

    /// <summary>
    /// A web product variant and the catalogue item it is mapped to.
    /// </summary>
    public class a2cVariantViewModel
    {
        /// <summary>
        /// Used when the caller sets the fields itself, as for the default variant that
        /// ExtractProductVMs builds from a product's own fields.
        /// </summary>
        public a2cVariantViewModel()
        {
        }

        /// <summary>
        /// A pulled variant; its size and color values come from its combination of the product's options (empty when absent).
        /// </summary>
        public a2cVariantViewModel(Children variant, List<a2cOptionViewModel> options)
        {
            // Name is not set from the variant; ExtractVariantVMs assigns the parent product's
            // name after construction.
            VariantId = variant.id;
            ProductId = variant.parent_id;
            // Model, VariantModel and Sku all take the variant's single sku value.
            Model = VariantModel = Sku = variant.sku;
            Barcode = variant.upc;
            Price = variant.default_price;
            Inventories = variant.inventory ?? new List<inventory>();
            // All six slots are blanked first, so a slot that the combination never fills reads as
            // an empty string rather than null.
            Size1ValueId = Size1ValueName = Size2ValueId = Size2ValueName = ColorValueId = ColorValueName = string.Empty;
            // Each combination pair is looked up by option id and value id in the product's
            // options; an unmatched pair comes back with a null OptionName and falls through the
            // switch.
            foreach (var option in a2cUtilities.ExtractOptionVMs(variant.combination, options))
            {
                // The switch is case-sensitive and knows only these exact names; any other option,
                // such as "Material" or "size", is dropped. If two entries land in the same slot,
                // the later one wins. For example, a combination of Size=M and Color=Red gives
                // Size1ValueName "M" and ColorValueName "Red", and Size2 stays empty.
                switch (option.OptionName)
                {
                    // A lone "Size" option is treated as the first size.
                    case "Size":
                    case "Size1":
                    case "Size 1":
                        Size1ValueId = option.ValueId;
                        Size1ValueName = option.ValueName;
                        break;
                    case "Size2":
                    case "Size 2":
                        Size2ValueId = option.ValueId;
                        Size2ValueName = option.ValueName;
                        break;
                    case "Color":
                        ColorValueId = option.ValueId;
                        ColorValueName = option.ValueName;
                        break;
                }
            }
        }

        /// <summary>
        /// A stored variant of a stored product.
        /// </summary>
        public a2cVariantViewModel(A2Cv1_1_Variant variant, A2Cv1_1_Product product)
        {
            // ProductId comes from the product's WebId, not from the variant row. Barcode, Brand
            // and BrandId are not read, and Inventories stays the empty list from its initializer.
            Entity = variant;
            VariantId = variant.WebVariantId;
            ProductId = product.WebId;
            Name = variant.WebName;
            Model = VariantModel = variant.WebModel;
            Sku = variant.WebSku;
            Price = variant.WebPrice;
            Size1ValueId = variant.Size1ValueId;
            Size1ValueName = variant.Size1ValueName;
            Size2ValueId = variant.Size2ValueId;
            Size2ValueName = variant.Size2ValueName;
            ColorValueId = variant.ColorValueId;
            ColorValueName = variant.ColorValueName;
            IsDefaultVariant = variant.IsDefaultVariant;
            WebCreateDate = variant.WebCreateDate;
            ModifiedAt = variant.WebModifyDate;
            // This copied value alone decides IsMapped for a stored variant.
            RTProductId = variant.RtProductid;
        }

        public A2Cv1_1_Variant Entity { get; set; }
        public string VariantId { get; set; }

        /// <summary>The web product's id.</summary>
        public string ProductId { get; set; }
        public string Name { get; set; }
        public string Model { get; set; }
        public string VariantModel { get; set; }
        public string Sku { get; set; }
        public string Barcode { get; set; }
        public string Brand { get; set; }
        public string BrandId { get; set; }
        public decimal Price { get; set; }
        public string Size1ValueId { get; set; }
        public string Size1ValueName { get; set; }
        public string Size2ValueId { get; set; }
        public string Size2ValueName { get; set; }
        public string ColorValueId { get; set; }
        public string ColorValueName { get; set; }

        /// <summary>Stands for a web product that has no variants.</summary>
        public bool IsDefaultVariant { get; set; }
        public DateTime WebCreateDate { get; set; }
        public DateTime ModifiedAt { get; set; }

        /// <summary>The catalogue item this variant is mapped to.</summary>
        public long? RTProductId { get; set; }
        /// <summary>
        /// A lifted comparison: null &gt; 0 is false, so a null id counts as unmapped, the same as
        /// 0.
        /// </summary>
        public bool IsMapped => RTProductId > 0;
        /// <summary>
        /// The Children constructor replaces this list with the reply's inventory, or with a new
        /// empty list when that is null.
        /// </summary>
        public List<inventory> Inventories { get; set; } = new List<inventory>();
        /// <summary>
        /// Starts empty on every construction; callers add the matched catalogue products.
        /// </summary>
        public List<ProductViewModel> RTProduct { get; } = new List<ProductViewModel>();
    }

    /// <summary>
    /// A web order with its items, customer, fulfilments and the transactions made from it.
    /// </summary>
    public class a2cOrderViewModel
    {
        /// <summary>
        /// An order as Api2Cart gives it.
        /// </summary>
        public a2cOrderViewModel(Order order)
        {
            // Every nested block is read with null-conditional access, so a reply missing
            // customer, addresses, totals or additional_fields leaves those properties null or 0
            // instead of throwing.
            WebId = order.id;
            OrderId = order.order_id;
            // Takes the status name, falls back to the status id, and gives null when the order
            // has no status.
            Status = order.status?.name ?? order.status?.id;
            WebCustomerId = order.customer?.id;
            WebCustomerFirstName = order.customer?.first_name;
            WebCustomerLastName = order.customer?.last_name;
            WebCustomerEmail = order.customer?.email;
            ShippingFirstName = order.shipping_address?.first_name;
            ShippingLastName = order.shipping_address?.last_name;
            ShippingAddress1 = order.shipping_address?.address1;
            ShippingAddress2 = order.shipping_address?.address2;
            ShippingCity = order.shipping_address?.city;
            // Both states keep only the state's code, not its full name.
            ShippingState = order.shipping_address?.state?.code;
            ShippingZip = order.shipping_address?.postcode;
            BillingFirstName = order.billing_address?.first_name;
            BillingLastName = order.billing_address?.last_name;
            BillingAddress1 = order.billing_address?.address1;
            BillingAddress2 = order.billing_address?.address2;
            BillingCity = order.billing_address?.city;
            BillingState = order.billing_address?.state?.code;
            BillingZip = order.billing_address?.postcode;
            // The ?? 0 turns a missing totals block into 0 for all four amounts.
            SubTotal = order.totals?.subtotal ?? 0;
            Tax = order.totals?.tax ?? 0;
            Total = order.totals?.total ?? 0;
            ShippingTotal = order.totals?.shipping ?? 0;
            FinancialStatus = order.additional_fields?.financial_status;
            FulfillmentStatus = order.additional_fields?.fulfillment_status;
            WebCreateAt = Dates.ToDate(order.create_at);
            WebModifiedAt = Dates.ToDate(order.modified_at);
            // A null order_products list gives no items. Size1, Size2 and Color are never set from
            // a reply, and VariantSku takes the item's model field.
            OrderItems.AddRange((order.order_products ?? new List<OrderProduct>()).Select(s => new a2cOrderItemViewModel
            {
                WebProductId = s.product_id,
                WebVariantId = s.variant_id,
                VariantSku = s.model,
                VariantName = s.name,
                UnitPrice = s.price,
                Quantity = s.quantity,
                DiscountAmount = s.discount_amount,
                Tax_Percent = s.tax_percent,
                Tax_Amount = s.tax_value,
                TotalPrice = s.total_price
            }));
            // Fulfilments come only from additional_fields; without them the list stays empty.
            Fulfillments.AddRange((order.additional_fields?.fulfillments ?? new List<Fulfillment>()).Select(s => new a2cFulfillmentViewModel
            {
                WebId = s.id,
                WebName = s.name,
                WebTrackingCompany = s.tracking_company,
                WebTrackingNumber = s.tracking_number,
                WebTrackingUrl = s.tracking_url
            }));
        }

        /// <summary>
        /// A stored order from its item rows (the first row carries the order's columns).
        /// </summary>
        public a2cOrderViewModel(viewA2Cv1_1_OrderDetails order, List<viewA2Cv1_1_OrderDetails> rows)
        {
            // The header comes from the order row and the items from rows. ShippingTotal stays 0
            // and FinancialStatus, FulfillmentStatus and Fulfillments stay unset here.
            Id = order.A2COrderId;
            WebStoreProviderId = order.WebStoreProviderId;
            Api2CartCredId = order.Api2CartCredId;
            WebId = order.WebId;
            OrderId = order.WebOrderId;
            Status = order.Status;
            OrderType = order.OrderType;
            WebCustomerId = order.WebCustomerId;
            WebCustomerFirstName = order.WebCustomerFirstName;
            WebCustomerLastName = order.WebCustomerLastName;
            WebCustomerEmail = order.WebCustomerEmail;
            ShippingFirstName = order.ShippingFirstName;
            ShippingLastName = order.ShippingLastName;
            ShippingAddress1 = order.ShippingAddress1;
            ShippingAddress2 = order.ShippingAddress2;
            ShippingCity = order.ShippingCity;
            ShippingState = order.ShippingState;
            ShippingZip = order.ShippingZip;
            BillingFirstName = order.BillingFirstName;
            BillingLastName = order.BillingLastName;
            BillingAddress1 = order.BillingAddress1;
            BillingAddress2 = order.BillingAddress2;
            BillingCity = order.BillingCity;
            BillingState = order.BillingState;
            BillingZip = order.BillingZip;
            SubTotal = order.SubTotal;
            Tax = order.Tax;
            Total = order.Total;
            WebCreateAt = order.WebCreateDate;
            WebModifiedAt = order.WebModifyDate;
            // Rows with a null A2COrderItemId are skipped, so an order with no item rows ends up
            // with empty OrderItems. Null amounts become 0, and DiscountAmount is not read, so it
            // stays 0.
            OrderItems.AddRange(rows.Where(w => w.A2COrderItemId != null).Select(s => new a2cOrderItemViewModel
            {
                WebProductId = s.WebProductId,
                WebVariantId = s.WebVariantId,
                VariantSku = s.VariantSku,
                VariantName = s.VariantName,
                Size1 = s.Size1,
                Size2 = s.Size2,
                Color = s.Color,
                UnitPrice = s.UnitPrice ?? 0,
                Quantity = s.Quantity ?? 0,
                Tax_Percent = s.Tax_Percent ?? 0,
                Tax_Amount = s.Tax_Amount ?? 0,
                TotalPrice = s.TotalPrice ?? 0
            }));
        }

        /// <summary>The stored order's id.</summary>
        public long Id { get; set; }
        public long WebStoreProviderId { get; set; }
        public long Api2CartCredId { get; set; }
        public string WebId { get; set; }
        public string OrderId { get; set; }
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
        public decimal ShippingTotal { get; set; }
        public string FinancialStatus { get; set; }
        public string FulfillmentStatus { get; set; }
        public DateTime WebCreateAt { get; set; }
        public DateTime WebModifiedAt { get; set; }
        /// <summary>
        /// Item and fulfilment lists are filled only by the constructors; Transactions is filled by
        /// neither and is left for callers to add to.
        /// </summary>
        public List<a2cOrderItemViewModel> OrderItems { get; } = new List<a2cOrderItemViewModel>();
        public List<a2cFulfillmentViewModel> Fulfillments { get; } = new List<a2cFulfillmentViewModel>();
        public List<a2cTransactionViewModel> Transactions { get; } = new List<a2cTransactionViewModel>();

        /// <summary>The order's customer, as a one-row detail.</summary>
        public List<a2cOrderViewModel> Customer => new List<a2cOrderViewModel> { this };
    }

    /// <summary>
    /// An item of a web order.
    /// </summary>
    public class a2cOrderItemViewModel
    {
        public string WebProductId { get; set; }
        public string WebVariantId { get; set; }
        public string VariantSku { get; set; }
        public string VariantName { get; set; }
        /// <summary>
        /// Sizes and color are filled only from stored rows; items built from an Api2Cart reply
        /// leave them null.
        /// </summary>
        public string Size1 { get; set; }
        public string Size2 { get; set; }
        public string Color { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal Quantity { get; set; }
        /// <summary>
        /// Only set from Api2Cart replies; items built from stored rows keep 0.
        /// </summary>
        public decimal DiscountAmount { get; set; }
        public decimal Tax_Percent { get; set; }
        public decimal Tax_Amount { get; set; }
        public decimal TotalPrice { get; set; }
    }

    /// <summary>
    /// A fulfilment of a web order, with its tracking.
    /// </summary>
    public class a2cFulfillmentViewModel
    {
        /// <summary>
        /// Filled only from an Api2Cart order's additional_fields fulfilments.
        /// </summary>
        public string WebId { get; set; }
        public string WebName { get; set; }
        public string WebTrackingCompany { get; set; }
        public string WebTrackingNumber { get; set; }
        public string WebTrackingUrl { get; set; }
    }

    /// <summary>
    /// A transaction made from a web order, with its lines.
    /// </summary>
    public class a2cTransactionViewModel
    {
        /// <summary>
        /// A transaction from its line rows (the first row carries the transaction's columns).
        /// </summary>
        public a2cTransactionViewModel(viewA2Cv1_1_TransactionDetails transaction, List<viewA2Cv1_1_TransactionDetails> rows)
        {
            // The header values all come from the transaction row passed first; rows supplies the
            // lines.
            Id = transaction.TransactionId;
            TransactionNumber = transaction.TransactionNumber;
            TransactionStatus = transaction.TransactionStatus;
            TransactionType = transaction.TransactionType;
            Subtotal = transaction.Subtotal;
            Taxes = transaction.Taxes;
            Total = transaction.Total;
            IsPickupInStore = transaction.IsPickupInStore;
            StoreName = transaction.StoreName;
            WorkstationName = transaction.WorkstationName;
            StartDate = transaction.StartDate;
            EndDate = transaction.EndDate;
            FirstName = transaction.FirstName;
            LastName = transaction.LastName;
            CustomerPhone = transaction.CustomerPhone;
            CustomerEmail = transaction.CustomerEmail;
            // Only rows with Id above 0 become lines, so a transaction with no positive line ids
            // gets an empty TransactionDetails. The filtered copy is taken once, here.
            TransactionDetails = rows.Where(w => w.Id > 0).ToList();
        }

        /// <summary>The transaction's id.</summary>
        public long Id { get; }
        /// <summary>
        /// Every property is get-only, so the values fixed in the constructor cannot be changed
        /// afterwards.
        /// </summary>
        public string TransactionNumber { get; }
        public string TransactionStatus { get; }
        public string TransactionType { get; }
        public decimal Subtotal { get; }
        public decimal Taxes { get; }
        public decimal Total { get; }
        public bool IsPickupInStore { get; }
        public string StoreName { get; }
        public string WorkstationName { get; }
        public DateTime? StartDate { get; }
        public DateTime? EndDate { get; }
        public string FirstName { get; }
        public string LastName { get; }
        public string CustomerPhone { get; }
        public string CustomerEmail { get; }

        /// <summary>The lines (SkuDisplay, DescriptionDisplay, sizes, color, prices, quantity).</summary>
        public List<viewA2Cv1_1_TransactionDetails> TransactionDetails { get; }
    }
}
