using System.Collections.Generic;
using System.Net.Http;
using RT2_5.Models.Api2Cart_v1_1.Json;
using RT2_5.Models.Api2Cart_v1_1.RequestJson;

namespace RT2_5.Models.Api2Cart_v1_1
{
    /// <summary>
    /// Api2Cart product methods.
    /// </summary>
    public static class a2cProduct
    {
        /// <summary>One page of products (product.list); TotalCount is products_count.</summary>
        public static a2cResponse list(a2cConnection api, productListParams query)
        {
            var response = api.Get("product.list", query);
            response.ProductList = response.Read<List<Product>>("product");
            response.TotalCount = response.Read<int>("products_count");
            return response;
        }

        /// <summary>Products whose find_where fields hold find_value (product.find).</summary>
        public static a2cResponse find(a2cConnection api, productFind query)
        {
            var response = api.Get("product.find", query);
            response.ProductList = response.Read<List<Product>>("product");
            return response;
        }

        /// <summary>Adds a product (product.add); product_id is its new id.</summary>
        public static a2cResponse add(a2cConnection api, productAdd product)
        {
            var response = api.Send(HttpMethod.Post, "product.add", null, product);
            response.product_id = response.Read<string>("product_id");
            return response;
        }

        /// <summary>One product by query.id, with the given response params (product.info).</summary>
        public static a2cResponse info(a2cConnection api, productUpdate query, string fields)
        {
            return api.Get("product.info", new { query.id, @params = fields });
        }

        /// <summary>Changes a product's fields or its quantity in a warehouse (product.update).</summary>
        public static a2cResponse update(a2cConnection api, productUpdate product)
        {
            var response = api.Send(HttpMethod.Put, "product.update", null, product);
            response.Updated_Items = response.Read<int>("updated_items");
            return response;
        }

        /// <summary>One page of the variants of query.product_ids (product.child_item.list).</summary>
        public static a2cResponse childItemList(a2cConnection api, childItemListParams query)
        {
            var response = api.Get("product.child_item.list", query);
            response.ChildList = response.Read<List<Children>>("children");
            response.TotalCount = response.Read<int>("total_count");
            return response;
        }
    }

    /// <summary>
    /// Api2Cart product variant methods.
    /// </summary>
    public static class a2cProductVariant
    {
        /// <summary>Adds a variant to variant.product_id (product.variant.add).</summary>
        public static a2cResponse add(a2cConnection api, variantAdd variant)
        {
            return api.Send(HttpMethod.Post, "product.variant.add", null, variant);
        }

        /// <summary>Changes a variant's quantity in a warehouse (product.variant.update).</summary>
        public static a2cResponse update(a2cConnection api, variantUpdate variant)
        {
            var response = api.Send(HttpMethod.Put, "product.variant.update", null, variant);
            response.Updated_Items = response.Read<int>("updated_items");
            return response;
        }
    }

    /// <summary>
    /// Api2Cart order methods.
    /// </summary>
    public static class a2cOrder
    {
        /// <summary>One page of orders (order.list); TotalCount is orders_count.</summary>
        public static a2cResponse list(a2cConnection api, orderListParams query)
        {
            var response = api.Get("order.list", query);
            response.OrderList = response.Read<List<Order>>("order");
            response.TotalCount = response.Read<int>("orders_count");
            return response;
        }

        /// <summary>The cart's order statuses (order.status.list).</summary>
        public static a2cResponse status_list(a2cConnection api)
        {
            return api.Get("order.status.list");
        }
    }

    /// <summary>
    /// Api2Cart customer methods.
    /// </summary>
    public static class a2cCustomer
    {
        /// <summary>One page of customers (customer.list); TotalCount is customers_count.</summary>
        public static a2cResponse list(a2cConnection api, customerListParams query)
        {
            var response = api.Get("customer.list", query);
            response.CustomerList = response.Read<List<OrderCustomer>>("customer");
            response.TotalCount = response.Read<int>("customers_count");
            return response;
        }
    }
}
