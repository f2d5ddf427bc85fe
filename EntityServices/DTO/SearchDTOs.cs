using System;
using System.Collections.Generic;
using System.Linq;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using static EntityServices.Queries.QueryBuilder;
using Op = IdeaBlade.Persistence.EntityQueryOp;

namespace EntityServices.DTO
{
    /// <summary>
    /// Filters of a search; each field filters only when it is set.
    /// </summary>
    public abstract class SearchDTO
    {
        internal abstract RdbQuery ToQuery(PersistenceManager pm, QueryStrategy queryStrategy);
    }

    /// <summary>
    /// Web store providers of a company.
    /// </summary>
    public class WebStoreProviderSearchDTO : SearchDTO
    {
        public WebStoreProviderSearchDTO(long companyCode)
        {
            CompanyCode = companyCode;
        }

        public long CompanyCode { get; set; }
        public bool? Selected { get; set; }

        internal override RdbQuery ToQuery(PersistenceManager pm, QueryStrategy qs) =>
            Where<WebStoreProvider>((nameof(CompanyCode), Op.EQ, CompanyCode), (nameof(Selected), Op.EQ, Selected));
    }

    /// <summary>
    /// Cart credentials of a provider.
    /// </summary>
    public class A2Cv1_1_CredsSearchDTO : SearchDTO
    {
        public long? WebStoreProviderId { get; set; }

        internal override RdbQuery ToQuery(PersistenceManager pm, QueryStrategy qs) =>
            Where<A2Cv1_1_Creds>((nameof(WebStoreProviderId), Op.EQ, WebStoreProviderId));
    }

    /// <summary>
    /// Cart warehouses of a provider.
    /// </summary>
    public class A2Cv1_1_WarehouseSearchDTO : SearchDTO
    {
        public long? WebStoreProviderId { get; set; }

        internal override RdbQuery ToQuery(PersistenceManager pm, QueryStrategy qs) =>
            Where<A2Cv1_1_Warehouse>((nameof(WebStoreProviderId), Op.EQ, WebStoreProviderId));
    }

    /// <summary>
    /// Cart carriers of a provider.
    /// </summary>
    public class A2Cv1_1_CarrierSearchDTO : SearchDTO
    {
        public long? WebStoreProviderId { get; set; }

        internal override RdbQuery ToQuery(PersistenceManager pm, QueryStrategy qs) =>
            Where<A2Cv1_1_Carrier>((nameof(A2Cv1_1_Carrier.WebProviderId), Op.EQ, WebStoreProviderId));
    }

    /// <summary>
    /// Stored web products of a cart, changed since ModifyDate_min, optionally with their variants.
    /// </summary>
    public class A2Cv1_1_ProductSearchDTO : SearchDTO
    {
        public long? WebStoreProviderId { get; set; }
        public long? A2CCartCredId { get; set; }
        public DateTime? ModifyDate_min { get; set; }
        public bool SpanVariants { get; set; }

        internal override RdbQuery ToQuery(PersistenceManager pm, QueryStrategy qs)
        {
            var query = Where<A2Cv1_1_Product>((nameof(WebStoreProviderId), Op.EQ, WebStoreProviderId),
                (nameof(A2Cv1_1_Product.Api2CartCredId), Op.EQ, A2CCartCredId), (nameof(A2Cv1_1_Product.ModifyDate), Op.GE, ModifyDate_min));
            if (SpanVariants)
            {
                query.AddSpan(EntityRelations.A2Cv1_1_Product_A2Cv1_1_Variant);
            }
            return query;
        }
    }

    /// <summary>
    /// Quantity push requests. CartValid and ProviderSelected keep the requests of products mapped to a
    /// variant of a cart whose IsValid, and whose provider's Selected, has the given value.
    /// </summary>
    public class A2Cv1_1_PushRequestsSearchDTO : SearchDTO
    {
        public bool? IsProcessed { get; set; }
        public bool? CartValid { get; set; }
        public bool? ProviderSelected { get; set; }
        public DateTime? MinCreateDate { get; set; }

        internal override RdbQuery ToQuery(PersistenceManager pm, QueryStrategy qs)
        {
            List<long> productIds = null;
            if (CartValid != null || ProviderSelected != null)
            {
                var providerIds = ProviderSelected == null ? null
                    : pm.GetEntities<WebStoreProvider>(Where<WebStoreProvider>(("Selected", Op.EQ, ProviderSelected)), qs).Select(s => s.Id).ToList();
                var credIds = pm.GetEntities<A2Cv1_1_Creds>(Where<A2Cv1_1_Creds>(("IsValid", Op.EQ, CartValid),
                    ("WebStoreProviderId", Op.In, providerIds)), qs).Select(s => s.Id).ToList();
                productIds = pm.GetEntities<A2Cv1_1_Variant>(Where<A2Cv1_1_Variant>(("Api2CartCredId", Op.In, credIds)), qs)
                    .Where(w => w.RtProductid > 0).Select(s => s.RtProductid.Value).Distinct().ToList();
            }
            return Where<A2Cv1_1_PushRequests>((nameof(IsProcessed), Op.EQ, IsProcessed), ("CreateDate", Op.GE, MinCreateDate),
                ("ProductId", Op.In, productIds));
        }
    }

    /// <summary>
    /// Stored web orders of a company.
    /// </summary>
    public class Api2Cart_OrderSearchDTO : SearchDTO
    {
        public Api2Cart_OrderSearchDTO(long companyCode)
        {
            CompanyCode = companyCode;
        }

        public long CompanyCode { get; set; }

        internal override RdbQuery ToQuery(PersistenceManager pm, QueryStrategy qs) =>
            Where<Api2Cart_Order>((nameof(CompanyCode), Op.EQ, CompanyCode));
    }

    /// <summary>
    /// Web order item rows of a cart, created between the dates, in the listed statuses.
    /// </summary>
    public class viewA2Cv1_1_OrderDetailsSearchDTO : SearchDTO
    {
        public long? WebStoreProviderId { get; set; }
        public long? Api2CartCredId { get; set; }
        public DateTime? WebCreateDate_start { get; set; }
        public DateTime? WebCreateDate_end { get; set; }
        public List<string> StatusList { get; set; }

        internal override RdbQuery ToQuery(PersistenceManager pm, QueryStrategy qs) =>
            Where<viewA2Cv1_1_OrderDetails>((nameof(WebStoreProviderId), Op.EQ, WebStoreProviderId), (nameof(Api2CartCredId), Op.EQ, Api2CartCredId),
                ("WebCreateDate", Op.GE, WebCreateDate_start), ("WebCreateDate", Op.LE, WebCreateDate_end), ("Status", Op.In, StatusList));
    }

    /// <summary>
    /// Transaction line rows of a cart's web orders.
    /// </summary>
    public class viewA2Cv1_1_TransactionDetailsSearchDTO : SearchDTO
    {
        public long? WebStoreProviderId { get; set; }
        public long? Api2CartCredId { get; set; }

        internal override RdbQuery ToQuery(PersistenceManager pm, QueryStrategy qs) =>
            Where<viewA2Cv1_1_TransactionDetails>((nameof(WebStoreProviderId), Op.EQ, WebStoreProviderId), (nameof(Api2CartCredId), Op.EQ, Api2CartCredId));
    }

    /// <summary>
    /// Employee user names of a company.
    /// </summary>
    public class viewEmployeeUsernameSearchDTO : SearchDTO
    {
        public long? CompanyCode { get; set; }

        internal override RdbQuery ToQuery(PersistenceManager pm, QueryStrategy qs) =>
            Where<viewEmployeeUsername>((nameof(CompanyCode), Op.EQ, CompanyCode));
    }

    /// <summary>
    /// Catalogue items of a style (Sku).
    /// </summary>
    public class viewProductListHOSearchDTO : SearchDTO
    {
        public string Sku { get; set; }

        internal override RdbQuery ToQuery(PersistenceManager pm, QueryStrategy qs) =>
            Where<viewProductListHO>((nameof(Sku), Op.EQ, Sku));
    }
}
