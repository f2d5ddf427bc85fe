/*
 * Runs the Api2Cart client classes against the seeded cart that the shared fixture serves, with
 * one server for every test in the Api2CartServer collection. Each test gets fresh connections
 * from the fixture. All tests act on the same seeded data, so each checks values it writes or
 * reads in the same test.
 */
using System.Collections.Generic;
using System.Linq;
using RT2_5.Models.Api2Cart_v1_1;
using RT2_5.Models.Api2Cart_v1_1.RequestJson;
using Xunit;

namespace RT_WebModule.Tests
{
    [Collection("Api2CartServer")]
    public class Api2CartTests
    {
        private readonly Api2CartServerFixture _server;

        public Api2CartTests(Api2CartServerFixture server)
        {
            _server = server;
        }

        [Fact]
        public void ProductListPagesToTheEnd()
        {
            // With the cursor on, Count 2 asks for two products a page, starting from the first.
            var query = new productListParams { UseCursor = true, Start = 0, Count = 2 };
            var ids = new List<string>();
            var pages = 0;
            a2cResponse page;
            do
            {
                page = a2cProduct.list(_server.Connection(), query);
                Assert.Null(page.FetchException);
                ids.AddRange(page.ProductList.Select(s => s.id));
                // Passing PageNext back as the cursor moves to the next page. An empty cursor ends
                // the loop, and the cap of 10 stops it if the cursor never empties.
                query.PageCursor = page.PageNext;
                pages++;
            }
            while (!string.IsNullOrWhiteSpace(query.PageCursor) && pages < 10);

            Assert.True(page.TotalCount >= 5);
            // The distinct ids match the total, so no product was repeated or skipped across
            // pages.
            Assert.Equal(page.TotalCount, ids.Distinct().Count());
            // With two per page, the page count is the total rounded up: 5 products give (5 + 1) /
            // 2 = 3 pages.
            Assert.Equal((page.TotalCount + 1) / 2, pages);
        }

        [Fact]
        public void FindThenAddProductAndVariant()
        {
            var api = _server.Connection();
            Assert.Equal("1001", Assert.Single(a2cProduct.find(api, new productFind { find_value = "10041AB", find_where = "sku", find_params = "whole_words" }).ProductList).id);
            var byName = new productFind { find_value = "Denim Jacket", find_where = "name", find_params = "whole_words" };
            // The name search finds nothing before the add, so the single match further down is
            // the product added here.
            Assert.Empty(a2cProduct.find(api, byName).ProductList);

            var parentId = a2cProduct.add(api, new productAdd { name = "Denim Jacket", model = "60001", price = 80M }).product_id;
            Assert.False(string.IsNullOrEmpty(parentId));
            var attrs = new[] { new attributes { attribute_name = "Size1", attribute_value = "M" } };
            // The variant's one attribute should give the parent a Size1 option with one value,
            // which is checked below.
            Assert.Null(a2cProductVariant.add(api, new variantAdd { product_id = parentId, model = "60001-M", attributes = attrs }).FetchException);

            var product = Assert.Single(a2cProduct.find(api, byName).ProductList);
            Assert.Equal(parentId, product.id);
            var child = Assert.Single(a2cProduct.childItemList(api, new childItemListParams { product_ids = parentId }).ChildList);
            Assert.Equal("60001-M", child.sku);
            var size = Assert.Single(product.product_options);
            Assert.Equal("Size1", size.name);
            // The child's only combination entry must point at the single value of the parent's
            // Size1 option.
            Assert.Equal(Assert.Single(size.option_items).id, Assert.Single(child.combination).option_value_id);
        }

        [Fact]
        public void QuantityUpdatesReadBack()
        {
            var api = _server.Connection();
            // Quantity sets the stock in warehouse 12 outright and reports one updated item. The
            // reduce_quantity below then takes 2 off, so 9 - 2 = 7 is read back.
            Assert.Equal(1, a2cProductVariant.update(api, new variantUpdate { id = "3002", product_id = "1001", warehouse_id = "12", quantity = 9 }).Updated_Items);
            a2cProductVariant.update(api, new variantUpdate { id = "3002", product_id = "1001", warehouse_id = "12", reduce_quantity = 2 });
            a2cProduct.update(api, new productUpdate { id = "1003", warehouse_id = "11", increase_quantity = 3 });

            var variant = a2cProduct.childItemList(api, new childItemListParams { product_ids = "1001" }).ChildList.Single(s => s.id == "3002");
            Assert.Equal(7M, variant.inventory.Single(s => s.warehouse_id == "12").quantity);
            // None of these updates touch variant 3002 in warehouse 11, so 4 is the stock it
            // already held.
            Assert.Equal(4M, variant.inventory.Single(s => s.warehouse_id == "11").quantity);
            var product = Assert.Single(a2cProduct.list(api, new productListParams { product_ids = "1003" }).ProductList);
            Assert.Equal(3M, product.quantity);
        }

        [Fact]
        public void WrongKeysAreRefused()
        {
            // A wrong API key gives return code 2, a FetchException and no product list. A wrong
            // store key on the order list gives 101.
            var badApiKey = a2cProduct.list(_server.Connection(apiKey: "wrong"), new productListParams { Start = 0, Count = 5 });
            Assert.Equal(2, badApiKey.return_code);
            Assert.NotNull(badApiKey.FetchException);
            Assert.Null(badApiKey.ProductList);
            Assert.Equal(101, a2cOrder.list(_server.Connection(storeKey: "wrong"), new orderListParams()).return_code);
        }
    }
}
