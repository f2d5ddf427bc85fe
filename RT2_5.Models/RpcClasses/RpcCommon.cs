using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models.Api2Cart_v1_1;
using RT2_5.Models.Unmapped;

namespace RT2_5.Models.RpcClasses
{
    /// <summary>Helpers shared by the server methods.</summary>
    internal static class RpcCommon
    {
        /// <summary>Rows of T from the data source where each column equals its value (or is in it, for a list).</summary>
        internal static EntityList<T> Get<T>(this PersistenceManager pm, params (string Column, object Value)[] clauses) where T : Entity
        {
            var query = new RdbQuery(typeof(T));
            foreach (var (column, value) in clauses)
            {
                query.AddClause(new EntityColumn(typeof(T), column), value is IEnumerable && !(value is string) ? EntityQueryOp.In : EntityQueryOp.EQ, value);
            }
            return pm.GetEntities<T>(query, QueryStrategy.DataSourceThenCache);
        }

        /// <summary>The valid carts of each selected "Api2Cart v1.1" provider.</summary>
        internal static IEnumerable<(WebStoreProvider Provider, EntityList<A2Cv1_1_Creds> Carts)> ValidCarts(PersistenceManager pm)
        {
            return pm.Get<WebStoreProvider>(("Selected", true), ("Name", "Api2Cart v1.1"))
                .Select(p => (p, pm.Get<A2Cv1_1_Creds>(("WebStoreProviderId", p.Id), ("IsValid", true)))).ToList();
        }

        /// <summary>The cart's Api2Cart connection.</summary>
        internal static a2cConnection Api(this A2Cv1_1_Creds cart) => new a2cConnection(cart.ApiKey, cart.StoreKey);

        /// <summary>Runs the work; a failure ends it, kept in Exception and Log with IsContinue false.</summary>
        internal static a2cRpcResult Run(Action<a2cRpcResult> work)
        {
            var result = new a2cRpcResult { IsContinue = true };
            try
            {
                work(result);
            }
            catch (Exception ex)
            {
                result.IsContinue = false;
                result.Exception = ex;
                result.AddLog(ex.Message);
            }
            return result;
        }

        /// <summary>Appends a line to the result's Log.</summary>
        internal static void AddLog(this a2cRpcResult result, string line)
        {
            result.Log = result.Log == null ? line : result.Log + Environment.NewLine + line;
        }
    }
}
