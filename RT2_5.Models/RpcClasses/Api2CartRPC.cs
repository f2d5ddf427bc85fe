using System.Collections.Generic;
using System.Linq;
using IdeaBlade.Persistence;
using RT2_5.Models.Unmapped;

namespace RT2_5.Models.RpcClasses
{
    /// <summary>Server methods of the web product mapping.</summary>
    public static class Api2CartRPC
    {
        /// <summary>
        /// Sets each mapping's RtProductId to the catalogue product that alone carries its barcode, else its sku
        /// (both unique in the cart and in the catalogue), or -1; the result's ResultList holds the mappings.
        /// </summary>
        public static a2cRpcResult AutoMatchWebProducts(PersistenceManager pm, List<Api2CartVariantMapping> mappings)
        {
            return (a2cRpcResult)pm.InvokeServerMethod(AutoMatch, mappings);
        }

        private static object AutoMatch(PersistenceManager pm, params object[] args)
        {
            return RpcCommon.Run(result =>
            {
                var mappings = (List<Api2CartVariantMapping>)args[0];
                var barcodes = mappings.Where(w => w.BarcodeCount == 1 && !string.IsNullOrEmpty(w.WebBarcode)).Select(s => s.WebBarcode).ToList();
                var skus = mappings.Where(w => w.SkuCount == 1 && !string.IsNullOrEmpty(w.WebSku)).Select(s => s.WebSku).ToList();
                var byBarcode = pm.Get<viewProductListHO>(("Barcode", barcodes), ("BarcodeCount", 1));
                var bySku = pm.Get<viewProductListHO>(("SkuExtended", skus), ("SkuCount", 1));
                foreach (var mapping in mappings)
                {
                    var product = (mapping.BarcodeCount == 1 ? byBarcode.FirstOrDefault(f => f.Barcode == mapping.WebBarcode) : null)
                        ?? (mapping.SkuCount == 1 ? bySku.FirstOrDefault(f => f.SkuExtended == mapping.WebSku) : null);
                    mapping.RtProductId = product?.Id ?? -1;
                }
                result.ResultList = mappings;
            });
        }
    }
}
