/*
 * Exercises the main form's quantity-push and order timers against the shared fake cart server.
 * Each test instance seeds one valid cart with a warehouse and twelve catalogue rows, and Dispose
 * invalidates that cart again. Tests queue push requests through GlobalPM and fire a private tick
 * handler by reflection. They then pump the message loop until GlobalPM's pending push list is
 * empty or the worker is idle. Results are checked both on the server, through Stock, and in the
 * database, through Rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Api2Cart_v1_1;
using RT2_5.Models.Api2Cart_v1_1.RequestJson;
using RT2_5.Models.Unmapped;
using Xunit;

namespace RT_WebModule.Tests
{
    /// <summary>
    /// The quantity and order timers of the main form, on a valid cart of the harness provider (warehouse 11 in the
    /// company's group) with catalogue ids _id .. _id+10 mapped to web variant 3001 and _id+11 to product 1002.
    /// </summary>
    [Collection("Api2CartServer")]
    public class TimerSyncTests : IDisposable
    {
        private readonly Api2CartServerFixture _server;
        private readonly MainForm _form;
        private readonly PersistenceManager _pm = new PersistenceManager(true, string.Empty);
        private readonly A2Cv1_1_Creds _cart;
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets catalogue ids based on its own
        /// start tick; those ids should not collide with rows saved by earlier runs.
        /// </summary>
        private readonly long _id = DateTime.Now.Ticks;

        public TimerSyncTests(Api2CartServerFixture server)
        {
            _server = server;
            _form = AppHarness.Start();
            _cart = A2Cv1_1_Creds.Create(_pm, null, null);
            _cart.WebStoreProviderId = AppHarness.ProviderId;
            _cart.ApiKey = Api2CartServerFixture.ApiKey;
            _cart.StoreKey = Api2CartServerFixture.StoreKey;
            _cart.IsValid = true;
            _cart.MinOrderModifiedAt = new DateTime(2024, 3, 15);
            var warehouse = A2Cv1_1_Warehouse.Create(_pm, null, null);
            warehouse.Api2CartCredId = _cart.Id;
            warehouse.WebId = "11";
            warehouse.InvGroupId = GlobalPM.Instance.InvGroupId;
            // Items 0..10 all resolve to the same web variant, so their pushes add up on one
            // server quantity, while item 11 is a default variant of a second product with no
            // variant id.
            for (int i = 0; i < 12; i++)
            {
                var product = A2Cv1_1_Product.Create(_pm, null, null);
                product.Api2CartCredId = _cart.Id;
                product.WebId = i < 11 ? "1001" : "1002";
                var variant = A2Cv1_1_Variant.Create(_pm, null, null);
                variant.Api2CartCredId = _cart.Id;
                variant.A2CProductId = product.Id;
                variant.WebVariantId = i < 11 ? "3001" : string.Empty;
                variant.IsDefaultVariant = i == 11;
                variant.RtProductid = _id + i;
            }
            _pm.SaveChanges();
        }

        public void Dispose()
        {
            // The cart rows stay in the database, so only the valid flag is cleared; this keeps
            // later tests and the timers from picking up this instance's cart.
            _cart.IsValid = false;
            _pm.SaveChanges();
            _form.Dispose();
        }

        /// <summary>
        /// Passing only set gives an absolute quantity, and passing only adjust gives a relative
        /// change; the request is for one item in the company's inventory group.
        /// </summary>
        private void Request(int item, decimal? set = null, decimal? adjust = null)
        {
            GlobalPM.Instance.CreateQtyPushRequests(new List<a2cQtyAdjustAmount>
            {
                new a2cQtyAdjustAmount { ProductId = _id + item, InvGroupId = GlobalPM.Instance.InvGroupId, NewQty = set, IncreaseQty = adjust }
            });
        }

        /// <summary>
        /// Tick handlers are private, so they are invoked directly with a null sender; the timer's
        /// own interval plays no part.
        /// </summary>
        private void Tick(string handler) =>
            typeof(MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_form, new object[] { null, EventArgs.Empty });

        private static void Pump(Func<bool> done)
        {
            // Waits at most 30 seconds, checking every 20 ms, and pumps the UI queue so that
            // completion callbacks posted to the form can run; on timeout it just returns and the
            // following asserts fail.
            for (var end = DateTime.Now.AddSeconds(30); !done() && DateTime.Now < end; Thread.Sleep(20))
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// A push is treated as finished once GlobalPM's private list of running push ids is empty.
        /// </summary>
        private bool Pushed() => ((List<Guid>)typeof(GlobalPM).GetField("_webPushGuids", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(GlobalPM.Instance)).Count == 0;

        private decimal Stock(string product, string variant = null)
        {
            // With a variant it reads the child item list, otherwise the product itself; both give
            // the quantity in warehouse 11.
            var inventory = variant == null
                ? a2cProduct.list(_server.Connection(), new productListParams { product_ids = product }).ProductList.Single().inventory
                : a2cProduct.childItemList(_server.Connection(), new childItemListParams { product_ids = product }).ChildList.Single(s => s.id == variant).inventory;
            return inventory.Single(s => s.warehouse_id == "11").quantity;
        }

        private EntityList<T> Rows<T>(string column, object value) where T : Entity
        {
            var query = new RdbQuery(typeof(T));
            // A list of ids becomes an In clause and any other value an equality clause.
            query.AddClause(new EntityColumn(typeof(T), column), value is IEnumerable<long> ? EntityQueryOp.In : EntityQueryOp.EQ, value);
            // A fresh manager with DataSourceThenCache reads what was actually saved rather than
            // the objects held in _pm.
            return new PersistenceManager(true, string.Empty).GetEntities<T>(query, QueryStrategy.DataSourceThenCache);
        }

        [Fact]
        public void QuantityTickPushesGroupedRequestsInPagesOfTenAndMarksThemProcessed()
        {
            var shirt = Stock("1001", "3001");
            var calls = GlobalPM.Instance.WebTotalApiCalls;
            GlobalPM.Instance.CreateQtyPushRequests(Enumerable.Range(0, 12).Select(i => new a2cQtyAdjustAmount
            {
                ProductId = _id + i, InvGroupId = GlobalPM.Instance.InvGroupId, IncreaseQty = i < 11 ? 1 : -1
            }).ToList());
            // The set drops the adjustment before it; the one after it is added.
            Request(11, set: 9);
            Request(11, adjust: 2);

            Tick("timerQtyUpdate_Tick");
            Assert.Equal("Quantities To Sync: 3", GlobalPM.Instance.GetApiStats()[4].Display);
            Pump(Pushed);

            // Eleven +1 requests on items that share variant 3001 must add exactly 11 to it; for
            // product 1002, set 9 followed by +2 gives 11.
            Assert.Equal(shirt + 11, Stock("1001", "3001"));
            Assert.Equal(11, Stock("1002"));
            Assert.Equal(calls + 13, GlobalPM.Instance.WebTotalApiCalls);
            // Every one of the twelve items, including those in the second page, must end marked
            // processed.
            Assert.All(Rows<A2Cv1_1_PushRequests>("ProductId", Enumerable.Range(0, 12).Select(i => _id + i).ToList()), r => Assert.True(r.IsProcessed));
        }

        [Fact]
        public void RequestsComingInWhileAPushRunsJoinTheQueueOnce()
        {
            var shirt = Stock("1001", "3001");
            var tote = Stock("1002");
            GlobalPM.Instance.CreateQtyPushRequests(Enumerable.Range(0, 11).Select(i => new a2cQtyAdjustAmount
            {
                ProductId = _id + i, InvGroupId = GlobalPM.Instance.InvGroupId, IncreaseQty = 1
            }).ToList());
            // The first tick starts a push, and the +5 for item 11 arrives while that push is
            // running; the second tick must queue it without replaying the first eleven.
            Tick("timerQtyUpdate_Tick");
            Request(11, adjust: 5);
            Tick("timerQtyUpdate_Tick");
            Pump(Pushed);

            // Any double push would show here as more than +11 on the variant or +5 on the tote.
            Assert.Equal(shirt + 11, Stock("1001", "3001"));
            Assert.Equal(tote + 5, Stock("1002"));
        }

        [Fact]
        public void ItemsLeftByAPushWhoseSaveFailedAreQueuedOnce()
        {
            var shirt = Stock("1001", "3001");
            GlobalPM.Instance.CreateQtyPushRequests(Enumerable.Range(0, 11).Select(i => new a2cQtyAdjustAmount
            {
                ProductId = _id + i, InvGroupId = GlobalPM.Instance.InvGroupId, IncreaseQty = 1
            }).ToList());
            // The first page is pushed, but marking it processed fails: the push ends with one item left.
            AppHarness.ReadOnly(true);
            try
            {
                Tick("timerQtyUpdate_Tick");
                Pump(Pushed);
            }
            finally
            {
                AppHarness.ReadOnly(false);
            }
            // Once writes work again, a new tick must push only the item left over, so the variant
            // ends exactly 11 higher, not 20 or more.
            Tick("timerQtyUpdate_Tick");
            Pump(Pushed);

            Assert.Equal(shirt + 11, Stock("1001", "3001"));
        }

        [Fact]
        public void AQuantitySyncThatFailsStartsTheTimerAgain()
        {
            var provider = GlobalWM.Instance.WebStoreProvider.Entity;
            provider.PushStoreQuantities = true;
            Request(11, adjust: 2);
            Request(11, set: 9);
            // The set request marks the adjustment before it processed, and that save fails.
            AppHarness.ReadOnly(true);
            try
            {
                Tick("timerQtyUpdate_Tick");
                // The handler must turn its timer back on after the failure, or quantity syncing
                // would stop for good.
                Assert.True(AppHarness.Get<System.Windows.Forms.Timer>(_form, "timerQtyUpdate").Enabled);
            }
            finally
            {
                AppHarness.ReadOnly(false);
                // Restored in finally because the provider entity is shared by every test that
                // uses the harness.
                provider.PushStoreQuantities = false;
            }
        }

        [Fact]
        public void OrderTickStoresTheCartsNewerOrdersAndCountsThemForApiStats()
        {
            var calls = GlobalPM.Instance.WebTotalApiCalls;
            var created = GlobalPM.Instance.WebEntitiesCreated;
            var worker = (System.ComponentModel.BackgroundWorker)typeof(MainForm).GetField("bgwNewOrders", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_form);
            var synced = GlobalPM.Instance.LastOrderSync;
            Tick("timerOrders_Tick");
            // Waits for both the worker to finish and the sync time to change, so stored results
            // are read only after the background run is done.
            Pump(() => !worker.IsBusy && GlobalPM.Instance.LastOrderSync != synced);

            var orders = Rows<Api2Cart_Order>("Api2CartCredId", _cart.Id);
            // Only one order is stored for this cart, and it gets exactly one transaction; the
            // cart's minimum modified time must advance to the value asserted next.
            Assert.Equal(new[] { "7002" }, orders.Select(s => s.WebId));
            Assert.Single(Rows<Transaction>("A2COrderId", orders.Single().Id));
            Assert.Equal(new DateTime(2024, 4, 10, 12, 0, 0), Rows<A2Cv1_1_Creds>("Id", _cart.Id).Single().MinOrderModifiedAt);
            Assert.True(GlobalPM.Instance.WebTotalApiCalls > calls);
            // The order, its transaction and related rows count toward created entities, so the
            // test only requires at least four more.
            Assert.True(GlobalPM.Instance.WebEntitiesCreated >= created + 4);
        }
    }
}
