using System.Data;
using System.Linq;
using System.Threading;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using Xunit;

namespace RT_WebModule.Tests
{
    /// <summary>The persistence rules the jobs rest on, through the entities on the rt_test database.</summary>
    public class PersistenceTests
    {
        private static PersistenceManager NewPm()
        {
            var pm = new PersistenceManager(true, string.Empty);
            Assert.True(pm.IsConnected);
            return pm;
        }

        private static RdbQuery CredsById(params long[] ids)
        {
            var query = new RdbQuery(typeof(A2Cv1_1_Creds));
            query.AddClause(new EntityColumn(typeof(A2Cv1_1_Creds), "Id"), EntityQueryOp.In, ids);
            return query;
        }

        [Fact]
        public void CreatedRowsGetKeysSaveTogetherAndLoadWithTheirSpan()
        {
            var pm = NewPm();
            var product = A2Cv1_1_Product.Create(pm, null, "TRACE");
            var variant = A2Cv1_1_Variant.Create(pm, null, "TRACE");
            variant.A2CProductId = product.Id;
            variant.WebSku = "v1";
            Assert.True(product.Id > 0 && variant.Id > 0);
            Assert.Equal(2, pm.GetEntities(DataRowState.Added).Count);
            Assert.True(pm.SaveChanges().Ok);
            Assert.Equal(DataRowState.Unchanged, variant.RowState);

            var other = NewPm();
            var query = new RdbQuery(typeof(A2Cv1_1_Product));
            query.AddClause(new EntityColumn(typeof(A2Cv1_1_Product), "Id"), EntityQueryOp.EQ, product.Id);
            query.AddSpan(EntityRelations.A2Cv1_1_Product_A2Cv1_1_Variant);
            var loaded = other.GetEntities<A2Cv1_1_Product>(query, QueryStrategy.DataSourceThenCache).Single();
            Assert.Equal("v1", other.GetEntities<A2Cv1_1_Variant>(QueryStrategy.CacheOnly).Single().WebSku);
            Assert.Same(other.GetEntities<A2Cv1_1_Variant>(QueryStrategy.CacheOnly).Single(), loaded.A2Cv1_1_Variants.Single());
        }

        [Fact]
        public void QueriesFilterAndKeepPendingChanges()
        {
            var pm = NewPm();
            var creds = Enumerable.Range(0, 3).Select(i =>
            {
                var cred = A2Cv1_1_Creds.Create(pm, null, null);
                cred.SiteName = "s" + i;
                return cred;
            }).ToList();
            pm.SaveChanges();

            var reader = NewPm();
            var query = CredsById(creds.Select(c => c.Id).ToArray());
            query.AddClause(new EntityColumn(typeof(A2Cv1_1_Creds), "SiteName"), EntityQueryOp.NE, "s1");
            var found = reader.GetEntities<A2Cv1_1_Creds>(query, QueryStrategy.DataSourceThenCache);
            Assert.Equal(new[] { "s0", "s2" }, found.Select(c => c.SiteName));

            found[0].SiteName = "edited";
            creds[2].SiteName = "s2b";
            pm.SaveChanges();
            var again = reader.GetEntities<A2Cv1_1_Creds>(query, QueryStrategy.DataSourceThenCache);
            Assert.Equal(new[] { "edited", "s2b" }, again.Select(c => c.SiteName));
            Assert.Equal(DataRowState.Modified, again[0].RowState);
        }

        [Fact]
        public void FailedSaveWritesNothingAndRejectRestores()
        {
            var pm = NewPm();
            var kept = A2Cv1_1_Creds.Create(pm, null, null);
            kept.SiteName = "kept";
            var gone = A2Cv1_1_Creds.Create(pm, null, null);
            pm.SaveChanges();
            var other = NewPm();
            other.GetEntities<A2Cv1_1_Creds>(CredsById(gone.Id), QueryStrategy.Normal).Single().Delete();
            other.SaveChanges();

            kept.SiteName = "changed";
            gone.SiteName = "changed";
            var added = A2Cv1_1_Creds.Create(pm, null, null);
            Assert.False(Assert.Throws<PersistenceManagerSaveException>(() => pm.SaveChanges()).SaveResult.Ok);
            Assert.Equal(new[] { "kept" }, NewPm().GetEntities<A2Cv1_1_Creds>(CredsById(kept.Id, added.Id), QueryStrategy.Normal).Select(c => c.SiteName));

            pm.RejectChanges();
            Assert.Equal("kept", kept.SiteName);
            Assert.Equal(DataRowState.Unchanged, kept.RowState);
            Assert.Equal(DataRowState.Detached, added.RowState);
        }

        [Fact]
        public void AsyncServerMethodRunsOnItsOwnManager()
        {
            var pm = NewPm();
            InvokeServerMethodCompletedEventArgs done = null;
            var signal = new ManualResetEventSlim();
            pm.InvokeServerMethodCompleted += (s, e) =>
            {
                done = e;
                signal.Set();
            };
            pm.InvokeServerMethodAsync((server, args) => server != pm && server.IsConnected ? (int)args[0] * 2 : -1, "state", 21);
            Assert.True(signal.Wait(10000));
            Assert.Equal(42, done.Result);
            Assert.Equal("state", done.UserState);
        }
    }
}
