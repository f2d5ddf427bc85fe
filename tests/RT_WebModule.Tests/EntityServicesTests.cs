/*
 * Checks three EntityServices paths against stored data. A2Cv1_1_PushRequestsService.SearchBy
 * combines processed, cart-validity, provider-selection and creation-date filters.
 * a2cCredViewModel pages products and then variants from the Api2Cart server fixture, counting API
 * calls. The UpdateEntity methods copy view-model edits into entities so that a save and a fresh
 * read return them. The class shares the Api2CartServer collection with ManageProductsTests, so
 * xUnit runs their tests one at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntityServices.Api2Cart_v1_1.Models;
using EntityServices.DTO;
using EntityServices.Services;
using IdeaBlade.Persistence;
using RT2_5.Models;
using Xunit;

namespace RT_WebModule.Tests
{
    /// <summary>The EntityServices rules the jobs rest on: search filters, Api2Cart pulls, UpdateEntity.</summary>
    [Collection("Api2CartServer")]
    public class EntityServicesTests
    {
        private static PersistenceManager NewPm() => new PersistenceManager(true, string.Empty);

        [Fact]
        public void PushRequestSearchKeepsUnprocessedRequestsOfValidCartsOfTheSelectedProvider()
        {
            var pm = NewPm();
            // Product ids start at a clock-derived multiple of 10, e.g. 123456789 * 10 =
            // 1234567890. The test checks only baseId to baseId+2, so rows from other runs fall
            // outside its window.
            long baseId = DateTime.Now.Ticks % 1000000000 * 10;
            // Builds one cart with the given provider Selected flag and cart IsValid flag. The
            // SaveChanges below stores both.
            A2Cv1_1_Creds Cart(bool selected, bool valid)
            {
                var provider = WebStoreProvider.Create(pm, 1, null, null);
                provider.Selected = selected;
                var cred = A2Cv1_1_Creds.Create(pm, null, null);
                cred.WebStoreProviderId = provider.Id;
                cred.IsValid = valid;
                return cred;
            }
            // One cart passes both flags, one is invalid, and one belongs to an unselected
            // provider.
            var carts = new[] { Cart(true, true), Cart(true, false), Cart(false, true) };
            for (int i = 0; i < carts.Length; i++)
            {
                // Variant i ties product baseId+i to cart i. Requests for baseId+1 and baseId+2
                // are expected to drop out only through these links to the failing carts.
                var variant = A2Cv1_1_Variant.Create(pm, null, null);
                variant.Api2CartCredId = carts[i].Id;
                variant.RtProductid = baseId + i;
            }
            A2Cv1_1_PushRequests Request(long productId, bool processed, DateTime created)
            {
                var request = new A2Cv1_1_PushRequests { ProductId = productId, IsProcessed = processed, CreateDate = created, AdjustQty = 1 };
                pm.AddEntity(request);
                return request;
            }
            // Only this request meets every filter. Of the others, one is two days old, before
            // MinCreateDate (yesterday). One is processed, and the last two sit on the invalid
            // cart and on the unselected provider.
            var kept = Request(baseId, false, DateTime.Today);
            Request(baseId, false, DateTime.Today.AddDays(-2));
            Request(baseId, true, DateTime.Today);
            Request(baseId + 1, false, DateTime.Today);
            Request(baseId + 2, false, DateTime.Today);
            Assert.True(pm.SaveChanges().Ok);

            using (var service = new A2Cv1_1_PushRequestsService())
            {
                var dto = new A2Cv1_1_PushRequestsSearchDTO { IsProcessed = false, CartValid = true, ProviderSelected = true, MinCreateDate = DateTime.Today.AddDays(-1) };
                // A fresh manager reads the saved rows. The ProductId window discards matches left
                // by other runs.
                var found = service.SearchBy(NewPm(), dto, null, QueryStrategy.DataSourceThenCache, "TRACE")
                    .Where(w => w.ProductId >= baseId && w.ProductId < baseId + 3).ToList();
                Assert.Equal(new[] { kept.Id }, found.Select(s => s.Id));
            }
        }

        [Fact]
        public void PullsPageProductsAndVariantsToTheEnd()
        {
            // A page size of 2 forces several pages, so T products take (T+1)/2 calls; for
            // example, 5 products take 3 calls (2+2+1).
            var cart = new a2cCredViewModel(new A2Cv1_1_Creds { ApiKey = Api2CartServerFixture.ApiKey, StoreKey = Api2CartServerFixture.StoreKey })
            {
                PullPageSize = 2
            };
            cart.PullProducts_Initialize(null, "TRACE");
            int total = cart.PullProducts_MaxResults;
            // GetPage returns false after the last page, so this empty loop just drains the pages.
            while (cart.PullProducts_GetPage(null, "TRACE"))
            {
            }
            var ids = cart.PullProducts_Results.Select(s => s.id).Distinct().ToList();
            // The distinct ids must equal the reported total, so no product was skipped. 1005 must
            // be among them.
            Assert.True(total >= 5 && ids.Count == total && ids.Contains("1005"));
            Assert.Equal((total + 1) / 2, cart.TotalApiCalls);

            // With a page size of 1, each variant result costs one more call. TotalApiCalls
            // therefore grows by exactly the variant count on top of the product calls.
            cart.PullPageSize = 1;
            cart.PullVariants_Initialize();
            cart.PullVariants_QueryStart(new List<string> { "1001", "1002" });
            while (cart.PullVariants_GetPage(null, "TRACE"))
            {
            }
            Assert.Equal((total + 1) / 2 + cart.PullVariants_Results.Count, cart.TotalApiCalls);
            // ExtractVariantVMs pairs product 1001 with the pulled variants. Its first two must
            // read VariantId:size:colour as shown.
            var variants = a2cUtilities.ExtractVariantVMs(cart.PullProducts_Results.First(f => f.id == "1001"), cart.PullVariants_Results);
            Assert.Equal(new[] { "3001:M:Blue", "3002:L:Blue" }, variants.Select(s => $"{s.VariantId}:{s.Size1ValueName}:{s.ColorValueName}").Take(2));
        }

        [Fact]
        public void UpdateEntityWritesTheEditedValues()
        {
            var pm = NewPm();
            // The creds entity is saved before the view model is built around it, so cart.Id is a
            // stored id the warehouse can point to.
            var entity = A2Cv1_1_Creds.Create(pm, null, null);
            pm.SaveChanges();
            // The view model is edited, not the entity. UpdateEntity must carry ApiKey and IsValid
            // across before the save.
            var cart = new a2cCredViewModel(entity) { ApiKey = "new-key", IsValid = true };
            // The web id and name come from the JSON warehouse, and InvGroupId comes from the view
            // model. The final tuple checks that they land in WebId, WebName and InvGroupId, along
            // with the cart link.
            var warehouse = new a2cWarehouseViewModel(new RT2_5.Models.Api2Cart_v1_1.Json.warehouse { id = "11", name = "Main" }) { InvGroupId = 7 };
            warehouse.Entity = A2Cv1_1_Warehouse.Create(pm, null, null);
            warehouse.Entity.Api2CartCredId = cart.Id;
            cart.UpdateEntity();
            warehouse.UpdateEntity();
            Assert.True(pm.SaveChanges().Ok);

            // A second manager reads the values back as stored.
            var reader = NewPm();
            var cred = new A2Cv1_1_CredsService().GetById(reader, cart.Id, null, QueryStrategy.DataSourceThenCache, "TRACE");
            Assert.Equal("new-key", cred.ApiKey);
            Assert.True(cred.IsValid);
            var stored = new A2Cv1_1_WarehouseService().GetById(reader, warehouse.Entity.Id, null, QueryStrategy.DataSourceThenCache, "TRACE");
            Assert.Equal(("11", "Main", 7L, cart.Id), (stored.WebId, stored.WebName, stored.InvGroupId, stored.Api2CartCredId));
        }
    }
}
