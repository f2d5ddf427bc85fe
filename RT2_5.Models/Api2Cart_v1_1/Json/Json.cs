using System.Collections.Generic;

namespace RT2_5.Models.Api2Cart_v1_1.Json
{
    /// <summary>
    /// A whole Api2Cart reply: return code and message and the method's result.
    /// </summary>
    public class ApiResponse<T>
    {
        public int return_code { get; set; }
        public string return_message { get; set; }
        public T result { get; set; }
    }

    /// <summary>
    /// Api2Cart's date value with its format.
    /// </summary>
    public class a2cDateTime
    {
        public string value { get; set; }
        public string format { get; set; }

        public override string ToString() => value;
    }

    /// <summary>
    /// A shopping cart platform that Api2Cart supports (cart.list).
    /// </summary>
    public class cart
    {
        public string cart_id { get; set; }
        public string cart_name { get; set; }
        public string cart_versions { get; set; }
    }

    /// <summary>
    /// The result of cart.info: the site, its stores and its warehouses.
    /// </summary>
    public class CartInfo
    {
        public string name { get; set; }
        public string url { get; set; }
        public List<Stores_Info> stores_info { get; set; }
        public List<warehouse> warehouses { get; set; }
    }

    /// <summary>
    /// One store of a cart, with its carriers.
    /// </summary>
    public class Stores_Info
    {
        public string store_id { get; set; }
        public string name { get; set; }
        public List<Carrier_Info> carrier_info { get; set; }
    }

    /// <summary>
    /// A shipping carrier of a store.
    /// </summary>
    public class Carrier_Info
    {
        public string id { get; set; }
        public string name { get; set; }
        public bool active { get; set; }
    }

    /// <summary>
    /// A warehouse (stock location) of a cart.
    /// </summary>
    public class warehouse
    {
        public string id { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public Address address { get; set; }
    }

    /// <summary>
    /// An address of a warehouse or an order.
    /// </summary>
    public class Address
    {
        public string id { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string address1 { get; set; }
        public string address2 { get; set; }
        public string city { get; set; }
        public string postcode { get; set; }
        public State state { get; set; }
    }

    /// <summary>
    /// A state or province.
    /// </summary>
    public class State
    {
        public string code { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// A web product (product.list, product.info, product.find).
    /// </summary>
    public class Product
    {
        public string id { get; set; }
        public string u_model { get; set; }
        public string u_sku { get; set; }
        public string u_upc { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public decimal price { get; set; }
        public decimal cost_price { get; set; }
        public decimal quantity { get; set; }
        public string u_brand_id { get; set; }
        public string u_brand { get; set; }
        public List<string> categories_ids { get; set; }
        public string product_category { get; set; }
        public List<ProductOption> product_options { get; set; }
        public List<inventory> inventory { get; set; }
        public a2cDateTime create_at { get; set; }
        public a2cDateTime modified_at { get; set; }
    }

    /// <summary>
    /// An option of a product (e.g. Size, Color) with its values.
    /// </summary>
    public class ProductOption
    {
        public string id { get; set; }
        public string product_option_id { get; set; }
        public string name { get; set; }
        public string type { get; set; }
        public List<ProductOptionItem> option_items { get; set; }
    }

    /// <summary>
    /// A value of a product option.
    /// </summary>
    public class ProductOptionItem
    {
        public string id { get; set; }
        public string product_option_item_id { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Stock of a product or variant in one warehouse.
    /// </summary>
    public class inventory
    {
        public string warehouse_id { get; set; }
        public decimal quantity { get; set; }
        public bool in_stock { get; set; }
    }

    /// <summary>
    /// A variant of a product (product.child_item.list).
    /// </summary>
    public class Children
    {
        public string id { get; set; }
        public string parent_id { get; set; }
        public string sku { get; set; }
        public string upc { get; set; }
        public decimal default_price { get; set; }
        public List<Combination> combination { get; set; }
        public List<inventory> inventory { get; set; }
    }

    /// <summary>
    /// One option value that makes up a variant.
    /// </summary>
    public class Combination
    {
        public string option_id { get; set; }
        public string option_value_id { get; set; }
    }

    /// <summary>
    /// A web order (order.list).
    /// </summary>
    public class Order
    {
        public string id { get; set; }
        public string order_id { get; set; }
        public string store_id { get; set; }
        public OrderCustomer customer { get; set; }
        public a2cDateTime create_at { get; set; }
        public a2cDateTime modified_at { get; set; }
        public Address billing_address { get; set; }
        public Address shipping_address { get; set; }
        public ShippingMethod shipping_method { get; set; }
        public OrderStatus status { get; set; }
        public Totals totals { get; set; }
        public List<OrderProduct> order_products { get; set; }
        public List<string> warehouses_ids { get; set; }
        public OrderAdditionalFields additional_fields { get; set; }
    }

    /// <summary>
    /// A customer, of an order or from customer.list.
    /// </summary>
    public class OrderCustomer
    {
        public string id { get; set; }
        public string email { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string phone { get; set; }
    }

    /// <summary>
    /// An order's shipping method.
    /// </summary>
    public class ShippingMethod
    {
        public string name { get; set; }
    }

    /// <summary>
    /// An order status.
    /// </summary>
    public class OrderStatus
    {
        public string id { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// An order's totals.
    /// </summary>
    public class Totals
    {
        public decimal total { get; set; }
        public decimal subtotal { get; set; }
        public decimal shipping { get; set; }
        public decimal tax { get; set; }
        public decimal discount { get; set; }
    }

    /// <summary>
    /// A line of an order or of a shipment.
    /// </summary>
    public class OrderProduct
    {
        public string order_product_id { get; set; }
        public string product_id { get; set; }
        public string variant_id { get; set; }
        public string model { get; set; }
        public string name { get; set; }
        public decimal price { get; set; }
        public decimal quantity { get; set; }
        public decimal discount_amount { get; set; }
        public decimal tax_percent { get; set; }
        public decimal tax_value { get; set; }
        public decimal total_price { get; set; }
    }

    /// <summary>
    /// Platform-specific order fields: fulfilments and the financial and fulfilment states.
    /// </summary>
    public class OrderAdditionalFields
    {
        public string financial_status { get; set; }
        public string fulfillment_status { get; set; }
        public List<Fulfillment> fulfillments { get; set; }
    }

    /// <summary>
    /// A fulfilment of an order, with its tracking.
    /// </summary>
    public class Fulfillment
    {
        public string id { get; set; }
        public string name { get; set; }
        public string tracking_company { get; set; }
        public string tracking_number { get; set; }
        public string tracking_url { get; set; }
    }

    /// <summary>
    /// A shipment of an order (order.shipment.list).
    /// </summary>
    public class Shipment
    {
        public string id { get; set; }
        public string order_id { get; set; }
        public string name { get; set; }
        public string warehouse_id { get; set; }
        public a2cDateTime created_at { get; set; }
        public List<OrderProduct> items { get; set; }
    }
}
