using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RT2_5.Models.Api2Cart_v1_1.Json;

namespace RT2_5.Models.Api2Cart_v1_1
{
    /// <summary>
    /// What one Api2Cart call gave back: the raw text, its code and message, and the parts the callers read.
    /// The lists stay null when the call failed.
    /// </summary>
    public class a2cResponse
    {
        private static readonly JsonSerializer Reader = JsonSerializer.Create(new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });

        /// <summary>The reply as received.</summary>
        public string RawResponse { get; set; }

        /// <summary>Why the call failed; null on success.</summary>
        public Exception FetchException { get; set; }

        /// <summary>Api2Cart's return code, 0 on success, -1 when no reply was read.</summary>
        public int return_code { get; set; } = -1;

        /// <summary>Api2Cart's message.</summary>
        public string return_message { get; set; }

        /// <summary>The reply's result.</summary>
        public JToken Result { get; set; }

        /// <summary>Page cursor of the next page; blank on the last page.</summary>
        public string PageNext { get; set; }

        /// <summary>How many records match the query in all pages.</summary>
        public int TotalCount { get; set; }

        /// <summary>Products of product.list / product.find.</summary>
        public List<Product> ProductList { get; set; }

        /// <summary>Variants of product.child_item.list.</summary>
        public List<Children> ChildList { get; set; }

        /// <summary>Orders of order.list.</summary>
        public List<Order> OrderList { get; set; }

        /// <summary>Customers of customer.list.</summary>
        public List<OrderCustomer> CustomerList { get; set; }

        /// <summary>How many items an update changed.</summary>
        public int Updated_Items { get; set; }

        /// <summary>Id of the product that product.add made.</summary>
        public string product_id { get; set; }

        /// <summary>
        /// The result's field at path (blank: the whole result) as T, nulls skipped; default when the call failed or it is missing.
        /// </summary>
        public T Read<T>(string path)
        {
            var token = FetchException == null ? Result?.SelectToken(path) : null;
            return token == null || token.Type == JTokenType.Null ? default(T) : token.ToObject<T>(Reader);
        }

        internal void Parse(string raw)
        {
            RawResponse = raw;
            var json = JObject.Parse(raw);
            return_code = (int?)json["return_code"] ?? -1;
            return_message = (string)json["return_message"];
            Result = json["result"];
            PageNext = (string)json.SelectToken("pagination.next");
        }
    }
}
