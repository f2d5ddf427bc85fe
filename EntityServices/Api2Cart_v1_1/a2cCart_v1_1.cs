using System.Collections.Generic;
using System.Linq;
using EntityServices.Interfaces;
using RT2_5.Models.Api2Cart_v1_1;
using RT2_5.Models.Api2Cart_v1_1.Json;

namespace EntityServices.Api2Cart_v1_1
{
    /// <summary>
    /// Cart-level Api2Cart calls; the last call's reply and failure stay in RawResponse and FetchException.
    /// </summary>
    public static class a2cCart_v1_1
    {
        /// <summary>The reply of the last call.</summary>
        public static string RawResponse { get; private set; }

        /// <summary>Why the last call failed; null on success.</summary>
        public static string FetchException { get; private set; }

        /// <summary>The cart platforms Api2Cart supports (cart.list).</summary>
        public static List<cart> list(a2cConnection api, ILoggingService logger, string loggingLevel)
        {
            return Call(api, "cart.list", logger, loggingLevel).Read<List<cart>>("supported_carts") ?? new List<cart>();
        }

        /// <summary>The cart's site, stores and warehouses (cart.info), with Api2Cart's code and message.</summary>
        public static ApiResponse<CartInfo> info(a2cConnection api, ILoggingService logger, string loggingLevel)
        {
            var response = Call(api, "cart.info", logger, loggingLevel);
            return new ApiResponse<CartInfo>
            {
                return_code = response.return_code,
                return_message = response.return_message ?? FetchException,
                result = response.Read<CartInfo>("")
            };
        }

        /// <summary>The carriers of all the cart's stores.</summary>
        public static List<Carrier_Info> info_carriers(a2cConnection api, ILoggingService logger, string loggingLevel)
        {
            var stores = Call(api, "cart.info", logger, loggingLevel).Read<List<Stores_Info>>("stores_info");
            return stores?.SelectMany(s => s.carrier_info ?? new List<Carrier_Info>()).ToList() ?? new List<Carrier_Info>();
        }

        /// <summary>The cart's warehouses.</summary>
        public static List<warehouse> info_warehouses(a2cConnection api, ILoggingService logger, string loggingLevel)
        {
            return Call(api, "cart.info", logger, loggingLevel).Read<List<warehouse>>("warehouses") ?? new List<warehouse>();
        }

        /// <summary>The API methods available for the cart (cart.methods).</summary>
        public static a2cResponse methods(a2cConnection api)
        {
            return Call(api, "cart.methods", null, null);
        }

        private static a2cResponse Call(a2cConnection api, string method, ILoggingService logger, string loggingLevel)
        {
            var response = api.Get(method);
            RawResponse = response.RawResponse;
            FetchException = response.FetchException?.Message;
            if (FetchException != null)
            {
                logger?.LogTrace(nameof(a2cCart_v1_1), FetchException, loggingLevel);
            }

            return response;
        }
    }
}
