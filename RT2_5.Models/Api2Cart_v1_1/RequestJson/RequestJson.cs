using System;
using Newtonsoft.Json;

namespace RT2_5.Models.Api2Cart_v1_1.RequestJson
{
    /// <summary>
    /// Paging of a list call: start and count on the first page, then the page cursor alone.
    /// </summary>
    public abstract class pagedParams
    {
        /// <summary>Follows PageCursor when set; otherwise pages by Start and Count only.</summary>
        [JsonIgnore]
        public bool UseCursor { get; set; }

        [JsonProperty("start")]
        public int? Start { get; set; }

        [JsonProperty("count")]
        public int? Count { get; set; }

        [JsonProperty("page_cursor")]
        public string PageCursor { get; set; }

        public bool ShouldSerializePageCursor() => UseCursor;
    }

    /// <summary>
    /// Query of product.list.
    /// </summary>
    public class productListParams : pagedParams
    {
        public string product_ids { get; set; }
    }

    /// <summary>
    /// Query of order.list; the dates filter on the orders' created and modified times.
    /// </summary>
    public class orderListParams : pagedParams
    {
        [JsonProperty("created_from")]
        public DateTime? CreatedFrom { get; set; }

        [JsonProperty("modified_from")]
        public DateTime? ModifiedFrom { get; set; }
    }

    /// <summary>
    /// Query of customer.list.
    /// </summary>
    public class customerListParams
    {
        public int? start { get; set; }
        public int? count { get; set; }
        public string page_cursor { get; set; }
    }

    /// <summary>
    /// Query of product.child_item.list (the variants of the products in product_ids).
    /// </summary>
    public class childItemListParams
    {
        public int? start { get; set; }
        public int? count { get; set; }
        public string page_cursor { get; set; }
        public string product_ids { get; set; }
    }

    /// <summary>
    /// Query of product.find: find_value looked for in the find_where fields.
    /// </summary>
    public class productFind
    {
        public string find_value { get; set; }
        public string find_where { get; set; }
        public string find_params { get; set; }
        public string find_what { get; set; }
    }

    /// <summary>
    /// Body of product.add.
    /// </summary>
    public class productAdd
    {
        public string name { get; set; }
        public string model { get; set; }
        public string sku { get; set; }
        public string barcode { get; set; }
        public string description { get; set; }
        public decimal? price { get; set; }
        public decimal? cost_price { get; set; }
        public bool? manage_stock { get; set; }
        public bool? taxable { get; set; }
        public string status { get; set; }
    }

    /// <summary>
    /// Body of product.variant.add: a variant of product_id made of the given attributes.
    /// </summary>
    public class variantAdd
    {
        public string product_id { get; set; }
        public string model { get; set; }
        public string sku { get; set; }
        public string barcode { get; set; }
        public decimal? price { get; set; }
        public bool? manage_stock { get; set; }
        public attributes[] attributes { get; set; }
    }

    /// <summary>
    /// One attribute (option and value) of a new variant.
    /// </summary>
    public class attributes
    {
        public string attribute_name { get; set; }
        public string attribute_value { get; set; }
        public decimal attribute_price { get; set; }
    }

    /// <summary>
    /// Body of product.update, also the id of product.info; the quantities act on warehouse_id.
    /// </summary>
    public class productUpdate
    {
        public string id { get; set; }
        public string sku { get; set; }
        public string description { get; set; }
        public decimal? price { get; set; }
        public decimal? cost_price { get; set; }
        public string warehouse_id { get; set; }
        public decimal? quantity { get; set; }
        public decimal? increase_quantity { get; set; }
        public decimal? reduce_quantity { get; set; }
    }

    /// <summary>
    /// Body of product.variant.update; the quantities act on warehouse_id.
    /// </summary>
    public class variantUpdate
    {
        public string id { get; set; }
        public string product_id { get; set; }
        public string warehouse_id { get; set; }
        public decimal? quantity { get; set; }
        public decimal? increase_quantity { get; set; }
        public decimal? reduce_quantity { get; set; }
    }
}
