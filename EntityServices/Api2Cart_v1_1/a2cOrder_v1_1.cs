using System.Collections.Generic;
using EntityServices.Interfaces;
using EntityServices.ViewModels;
using RT2_5.Models.Api2Cart_v1_1;
using RT2_5.Models.Api2Cart_v1_1.Json;

namespace EntityServices.Api2Cart_v1_1
{
    /// <summary>
    /// Order-level Api2Cart calls; the last call's reply and failure stay in RawResponse and FetchException.
    /// </summary>
    public static class a2cOrder_v1_1
    {
        /// <summary>The reply of the last call.</summary>
        public static string RawResponse { get; private set; }

        /// <summary>Why the last call failed; null on success.</summary>
        public static string FetchException { get; private set; }

        /// <summary>Up to count shipments of the order (order.shipment.list); null when the call failed.</summary>
        public static List<Shipment> Shipment_List(a2cConnection api, string count, string orderId, WebStoreProviderViewModel provider, ILoggingService logger, string loggingLevel)
        {
            var response = api.Get("order.shipment.list", new { order_id = orderId, count });
            RawResponse = response.RawResponse;
            FetchException = response.FetchException?.Message;
            if (FetchException != null)
            {
                logger?.LogTrace(nameof(a2cOrder_v1_1), $"{provider?.Name} order {orderId}: {FetchException}", loggingLevel);
            }

            return response.Read<List<Shipment>>("shipment");
        }
    }
}
