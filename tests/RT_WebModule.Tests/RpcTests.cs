using System;
using System.Collections.Generic;
using System.Linq;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using Npgsql;
using RT2_5.Models;
using RT2_5.Models.Api2Cart_v1_1;
using RT2_5.Models.Api2Cart_v1_1.Json;
using RT2_5.Models.Api2Cart_v1_1.RequestJson;
using RT2_5.Models.RpcClasses;
using RT2_5.Models.Unmapped;
using Xunit;

namespace RT_WebModule.Tests
{
    /// <summary>
    /// The server methods on rt_test and the Api2Cart stand-in: each test gets a selected provider with a valid cart
    /// (warehouse 11 in group 5, 12 in group 6) and web variants 3001, 1002's default and 3999 (not in the store)
    /// mapped to catalogue ids of its own; the provider is unselected afterwards.
    /// </summary>
    [Collection("Api2CartServer")]
    public class RpcTests : IDisposable
    {
        private readonly Api2CartServerFixture _server;
        private readonly PersistenceManager _pm = new PersistenceManager(true, string.Empty);
        private readonly long _productId = DateTime.Now.Ticks;
        private readonly WebStoreProvider _provider;
        private readonly A2Cv1_1_Creds _cart;

        public RpcTests(Api2CartServerFixture server)
        {
            _server = server;
            _provider = WebStoreProvider.Create(_pm, 9, null, null);
            _provider.Name = "Api2Cart v1.1";
            _provider.Selected = true;
            _provider.EmployeeForNewTransactions = 77;
            _cart = A2Cv1_1_Creds.Create(_pm, null, null);
            _cart.WebStoreProviderId = _provider.Id;
            _cart.ApiKey = Api2CartServerFixture.ApiKey;
            _cart.StoreKey = Api2CartServerFixture.StoreKey;
            _cart.IsValid = true;
            _cart.MinOrderModifiedAt = new DateTime(2024, 1, 1);
            foreach (var (webId, group) in new[] { ("11", 5L), ("12", 6L) })
            {
                var warehouse = A2Cv1_1_Warehouse.Create(_pm, null, null);
                warehouse.Api2CartCredId = _cart.Id;
                warehouse.WebId = webId;
                warehouse.InvGroupId = group;
            }
            Variant("1001", "3001", _productId);
            Variant("1002", string.Empty, _productId + 1);
            Variant("1001", "3999", _productId + 2);
            _pm.SaveChanges();
        }

        public void Dispose()
        {
            _provider.Selected = false;
            _pm.SaveChanges();
        }

        private void Variant(string productWebId, string variantWebId, long rtProductId)
        {
            var product = A2Cv1_1_Product.Create(_pm, null, null);
            product.Api2CartCredId = _cart.Id;
            product.WebId = productWebId;
            var variant = A2Cv1_1_Variant.Create(_pm, null, null);
            variant.Api2CartCredId = _cart.Id;
            variant.A2CProductId = product.Id;
            variant.WebVariantId = variantWebId;
            variant.IsDefaultVariant = variantWebId == string.Empty;
            variant.Size1ValueName = "M";
            variant.RtProductid = rtProductId;
        }

        private static EntityList<T> Get<T>(PersistenceManager pm, string column, object value, EntityQueryOp op = EntityQueryOp.EQ) where T : Entity
        {
            var query = new RdbQuery(typeof(T));
            query.AddClause(new EntityColumn(typeof(T), column), op, value);
            return pm.GetEntities<T>(query, QueryStrategy.DataSourceThenCache);
        }

        private static decimal Stock(List<inventory> inventory) => inventory.Single(s => s.warehouse_id == "11").quantity;

        private decimal ToteStock() => Stock(a2cProduct.list(_server.Connection(), new productListParams { product_ids = "1002" }).ProductList.Single().inventory);

        [Fact]
        public void PushRequestsAreStoredThenSetOrAdjustTheMappedVariantsInTheGroupsWarehouses()
        {
            var tote = ToteStock();
            var created = (a2cRpcResult)_pm.InvokeServerMethod(WebQtyPushRPC.CreatePushRequestRPC, new List<a2cQtyAdjustAmount>
            {
                new a2cQtyAdjustAmount { ProductId = _productId, InvGroupId = 5, NewQty = 9 },
                new a2cQtyAdjustAmount { ProductId = _productId + 1, InvGroupId = 5, IncreaseQty = -1 },
                new a2cQtyAdjustAmount { ProductId = _productId + 1, InvGroupId = 99, IncreaseQty = 4 },
                new a2cQtyAdjustAmount { ProductId = _productId + 2, InvGroupId = 5, NewQty = 1 }
            });
            Assert.Equal(4, created.EntitiesCreated);
            var requests = Get<A2Cv1_1_PushRequests>(new PersistenceManager(true, string.Empty), "ProductId",
                new[] { _productId, _productId + 1, _productId + 2 }, EntityQueryOp.In);
            Assert.Equal(new decimal?[] { 9, null, null, 1 }, requests.Select(s => s.SetQty));
            Assert.Equal(new decimal?[] { null, -1, 4, null }, requests.Select(s => s.AdjustQty));

            // Group 99 has no warehouse, so it succeeds without a call; variant 3999 is not in the store and fails.
            var items = requests.Select(s => new a2cPushRequestData(new List<A2Cv1_1_PushRequests> { s })).ToList();
            var pushed = (a2cRpcResult)_pm.InvokeServerMethod(WebQtyPushRPC.PushQtyRpc,
                items.Select(s => s.GetAdjustRequest()).GroupBy(g => g.ProductId).ToDictionary(k => k.Key, v => v.ToList()));
            Assert.Equal(3, pushed.TotalApiCalls);
            Assert.NotNull(pushed.Exception);
            Assert.Equal(items.Take(3).Select(s => s.Guid), pushed.SuccessItems);
            Assert.Equal(9, Stock(a2cProduct.childItemList(_server.Connection(), new childItemListParams { product_ids = "1001" }).ChildList.Single(s => s.id == "3001").inventory));
            Assert.Equal(tote - 1, ToteStock());
        }

        [Fact]
        public void OrdersAreStoredWithTransactionsAndUpdatedNotDuplicatedWhenPulledAgain()
        {
            var first = WebOrderRPC.PullOrders(_pm);
            Assert.True(first.TotalApiCalls >= 1 && first.EntitiesCreated >= 8);
            var reader = new PersistenceManager(true, string.Empty);
            var orders = Get<viewA2Cv1_1_OrderDetails>(reader, "Api2CartCredId", _cart.Id);
            Assert.Equal(new[] { "7001", "7002" }, orders.Select(s => s.WebId));
            Assert.Equal(new long?[] { 5, 6 }, orders.Select(s => s.InvGroupId));
            Assert.Equal(new[] { "Complete", "In Progress" }, orders.Select(s => s.Status));
            Assert.Equal(new long?[] { _productId, _productId + 1 }, orders.Select(s => s.RtProductId));
            var lines = Get<viewA2Cv1_1_TransactionDetails>(reader, "Api2CartCredId", _cart.Id);
            Assert.Equal(new[] { "10041AB-460-M", "20077" }, lines.Select(s => s.SkuDisplay));
            Assert.Equal(new decimal?[] { 2, 1 }, lines.Select(s => s.QuantityDisplay));
            var transactions = Get<Transaction>(reader, "A2COrderId", orders.Select(s => s.A2COrderId).ToList(), EntityQueryOp.In);
            Assert.Equal(new long?[] { 77, 77 }, transactions.Select(s => s.EmployeeId));
            Assert.Equal(new[] { false, true }, transactions.Select(s => s.IsPickupInStore));
            var cart = Get<A2Cv1_1_Creds>(reader, "Id", _cart.Id).Single();
            Assert.Equal(new DateTime(2024, 4, 10, 12, 0, 0), cart.MinOrderModifiedAt);

            cart.MinOrderModifiedAt = new DateTime(2024, 1, 1);
            Get<Api2Cart_Order>(reader, "WebOrderId", "1002").Single(s => s.Api2CartCredId == _cart.Id).Status = "edited";
            reader.SaveChanges();
            var second = (a2cRpcResult)_pm.InvokeServerMethod(WebOrderRPC.PullOrdersRPC);
            Assert.True(second.EntitiesUpdated >= 1);
            reader = new PersistenceManager(true, string.Empty);
            Assert.Equal(new[] { "Complete", "In Progress" }, Get<Api2Cart_Order>(reader, "Api2CartCredId", _cart.Id).Select(s => s.Status));
            Assert.Equal(2, Get<viewA2Cv1_1_TransactionDetails>(reader, "Api2CartCredId", _cart.Id).Count);
        }

        [Fact]
        public void AutoMatchTakesTheOnlyProductWithTheBarcodeElseTheSkuElseMinusOne()
        {
            var tag = Guid.NewGuid().ToString("N");
            var ids = new[] { ("b1", "s1"), ("b2", "s2"), ("b2", "s3"), (null, "s4") }.Select(s =>
            {
                using (var connection = new NpgsqlConnection(IdeaBladeConfig.Instance.RdbKeys[0].Connection))
                {
                    connection.Open();
                    var command = new NpgsqlCommand("INSERT INTO product (barcode, skuextended) VALUES (@b, @s) RETURNING id", connection);
                    command.Parameters.AddWithValue("@b", s.Item1 == null ? (object)DBNull.Value : s.Item1 + tag);
                    command.Parameters.AddWithValue("@s", s.Item2 + tag);
                    return (long)command.ExecuteScalar();
                }
            }).ToList();
            var mappings = new List<Api2CartVariantMapping>
            {
                new Api2CartVariantMapping { WebBarcode = "b1" + tag, BarcodeCount = 1, WebSku = "s4" + tag, SkuCount = 1 },
                new Api2CartVariantMapping { WebBarcode = "b2" + tag, BarcodeCount = 1, WebSku = "s2" + tag, SkuCount = 1 },
                new Api2CartVariantMapping { WebSku = "s4" + tag, SkuCount = 2 },
                new Api2CartVariantMapping { WebBarcode = "x" + tag, BarcodeCount = 1, WebSku = "x" + tag, SkuCount = 1 }
            };
            var result = Api2CartRPC.AutoMatchWebProducts(_pm, mappings);
            Assert.Null(result.Exception);
            Assert.Equal(new[] { ids[0], ids[1], -1, -1 }, result.ResultList.Select(s => s.RtProductId));
        }
    }
}
