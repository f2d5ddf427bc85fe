using System.Collections.Generic;
using EntityServices.Data;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Queries;
using IdeaBlade.Persistence;
using RT2_5.Models;

namespace EntityServices.Services
{
    /// <summary>Companies.</summary>
    public class CompanyInfoService : EntityService<CompanyInfo>
    {
    }

    /// <summary>Inventory groups.</summary>
    public class InvGroupService : EntityService<InvGroup>
    {
    }

    /// <summary>Application permissions.</summary>
    public class AppPermissionService : EntityService<AppPermission>
    {
    }

    /// <summary>Web store providers.</summary>
    public class WebStoreProviderService : EntityService<WebStoreProvider, WebStoreProviderSearchDTO>
    {
    }

    /// <summary>Api2Cart v1.1 cart credentials.</summary>
    public class A2Cv1_1_CredsService : EntityService<A2Cv1_1_Creds, A2Cv1_1_CredsSearchDTO>
    {
    }

    /// <summary>Api2Cart v1.1 cart warehouses.</summary>
    public class A2Cv1_1_WarehouseService : EntityService<A2Cv1_1_Warehouse, A2Cv1_1_WarehouseSearchDTO>
    {
    }

    /// <summary>Api2Cart v1.1 cart carriers.</summary>
    public class A2Cv1_1_CarrierService : EntityService<A2Cv1_1_Carrier, A2Cv1_1_CarrierSearchDTO>
    {
    }

    /// <summary>Stored Api2Cart v1.1 web products.</summary>
    public class A2Cv1_1_ProductService : EntityService<A2Cv1_1_Product, A2Cv1_1_ProductSearchDTO>
    {
    }

    /// <summary>Quantity push requests.</summary>
    public class A2Cv1_1_PushRequestsService : EntityService<A2Cv1_1_PushRequests, A2Cv1_1_PushRequestsSearchDTO>
    {
    }

    /// <summary>Stored web orders.</summary>
    public class Api2Cart_OrderService : EntityService<Api2Cart_Order, Api2Cart_OrderSearchDTO>
    {
    }

    /// <summary>Web order item rows.</summary>
    public class viewA2Cv1_1_OrderDetailsService : EntityService<viewA2Cv1_1_OrderDetails, viewA2Cv1_1_OrderDetailsSearchDTO>
    {
    }

    /// <summary>Web order transaction line rows.</summary>
    public class viewA2Cv1_1_TransactionDetailsService : EntityService<viewA2Cv1_1_TransactionDetails, viewA2Cv1_1_TransactionDetailsSearchDTO>
    {
    }

    /// <summary>Employee user names.</summary>
    public class viewEmployeeUsernameService : EntityService<viewEmployeeUsername, viewEmployeeUsernameSearchDTO>
    {
    }

    /// <summary>Inventory group details.</summary>
    public class viewInvGroupDetailsService : EntityService<viewInvGroupDetails>
    {
    }

    /// <summary>The catalogue.</summary>
    public class viewProductListHOService : EntityService<viewProductListHO, viewProductListHOSearchDTO>
    {
    }

    /// <summary>The data server's connection check.</summary>
    public class viewCheckServerConnectionService : EntityService<viewCheckServerConnection>
    {
    }

    /// <summary>Store quantities per product and inventory group.</summary>
    public class ViewInvStoreQtyService : EntityService<viewInvStoreQty>
    {
        /// <summary>
        /// The quantity rows of the given products.
        /// </summary>
        public EntityList<viewInvStoreQty> GetByProductIdList(PersistenceManager pm, List<long> productIds, ILoggingService logger,
            QueryStrategy queryStrategy, string loggingLevel)
        {
            return ToEntityList(pm, logger, QueryBuilder.Where<viewInvStoreQty>(("ProductId", EntityQueryOp.In, productIds ?? new List<long>())),
                queryStrategy, loggingLevel);
        }
    }
}
