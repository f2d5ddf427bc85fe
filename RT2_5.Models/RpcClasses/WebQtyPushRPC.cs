/*
 * Queues quantity changes as push request rows and pushes quantity changes to the mapped variants
 * of the web carts. PushQtyRpc loads the valid carts, the variants mapped to the adjusted
 * catalogue products, their products and the carts' warehouses up front. For each adjustment it
 * calls Push once for each matching variant and warehouse pair. Push sends either an absolute
 * quantity or an increase or reduction through the Api2Cart product or variant update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IdeaBlade.Persistence;
using RT2_5.Models.Api2Cart_v1_1;
using RT2_5.Models.Api2Cart_v1_1.RequestJson;
using RT2_5.Models.Unmapped;

namespace RT2_5.Models.RpcClasses
{
    /// <summary>Server methods of the quantity push.</summary>
    public static class WebQtyPushRPC
    {
        /// <summary>
        /// Stores one unprocessed A2Cv1_1_PushRequests row per a2cQtyAdjustAmount of args[0]: NewQty as SetQty, else
        /// IncreaseQty as AdjustQty.
        /// </summary>
        public static object CreatePushRequestRPC(PersistenceManager pm, params object[] args)
        {
            return RpcCommon.Run(result =>
            {
                // One timestamp for the whole batch, so its requests share CreateDate.
                var now = DateTime.Now;
                foreach (var amount in (List<a2cQtyAdjustAmount>)args[0])
                {
                    var request = EntityFactory.Create<A2Cv1_1_PushRequests>(pm, null, null);
                    request.ProductId = amount.ProductId;
                    request.InvGroupId = amount.InvGroupId;
                    request.SetQty = amount.NewQty;
                    // A request holds a set or an adjustment, not both; with both inputs null it
                    // stores neither.
                    request.AdjustQty = amount.NewQty == null ? amount.IncreaseQty : null;
                    request.CreateDate = now;
                    result.EntitiesCreated++;
                }
                // Saved once, after every row of the batch is created.
                pm.SaveChanges();
            });
        }

        /// <summary>
        /// Pushes each a2cQtyAdjustAmount of args[0] (product id to its adjustments) to the variants mapped to the product in
        /// the selected provider's valid carts, in the warehouses mapped to its inventory group; SuccessItems gets the Guid
        /// of each adjustment whose calls all succeeded.
        /// </summary>
        public static object PushQtyRpc(PersistenceManager pm, params object[] args)
        {
            return RpcCommon.Run(result =>
            {
                var adjustments = (Dictionary<long, List<a2cQtyAdjustAmount>>)args[0];
                // Keyed by cart id so each variant finds its cart's connection.
                var carts = RpcCommon.ValidCarts(pm).SelectMany(s => s.Carts).ToDictionary(c => c.Id);
                var variants = pm.Get<A2Cv1_1_Variant>(("RtProductid", adjustments.Keys.ToList()), ("Api2CartCredId", carts.Keys.ToList()));
                var products = pm.Get<A2Cv1_1_Product>(("Id", variants.Select(s => s.A2CProductId).Distinct().ToList()));
                var warehouses = pm.Get<A2Cv1_1_Warehouse>(("Api2CartCredId", carts.Keys.ToList()));
                // Adjustments are flattened across products, and each one succeeds or fails on its
                // own.
                foreach (var adjust in adjustments.Values.SelectMany(s => s))
                {
                    var ok = true;
                    foreach (var variant in variants.Where(w => w.RtProductid == adjust.ProductId))
                    {
                        // Only warehouses of the variant's own cart that are mapped to the
                        // adjustment's inventory group receive the push.
                        foreach (var warehouse in warehouses.Where(w => w.Api2CartCredId == variant.Api2CartCredId && w.InvGroupId == adjust.InvGroupId))
                        {
                            var productId = products.FirstOrDefault(f => f.Id == variant.A2CProductId)?.WebId;
                            // The IsDefault placeholder of a single-store cart sends no warehouse
                            // id.
                            var response = Push(carts[variant.Api2CartCredId].Api(), productId, variant, warehouse.IsDefault ? null : warehouse.WebId, adjust);
                            if (response == null)
                            {
                                // Nothing to change, so no call is made or counted.
                                continue;
                            }
                            result.TotalApiCalls++;
                            if (response.FetchException != null)
                            {
                                // A failure marks the adjustment failed, but the remaining
                                // warehouses and variants are still pushed.
                                ok = false;
                                result.Exception = response.FetchException;
                                result.AddLog($"Product {adjust.ProductId} variant {variant.WebVariantId} of product {productId}: {response.FetchException.Message}");
                            }
                        }
                    }
                    // An adjustment with no mapped variant or warehouse makes no calls and still
                    // counts as succeeded.
                    if (ok)
                    {
                        result.SuccessItems.Add(adjust.Guid);
                    }
                }
            });
        }

        /// <summary>Sets or adjusts the quantity of a web variant (or of the product, for its default variant); null when there is nothing to change.</summary>
        private static a2cResponse Push(a2cConnection api, string productId, A2Cv1_1_Variant variant, string warehouseId, a2cQtyAdjustAmount adjust)
        {
            // A set quantity ignores IncreaseQty.
            var change = adjust.NewQty == null ? adjust.IncreaseQty ?? 0 : 0;
            if (adjust.NewQty == null && change == 0)
            {
                return null;
            }
            // Example: IncreaseQty -3 sends reduce_quantity 3 and no increase; 5 sends
            // increase_quantity 5; with NewQty set both are null and quantity carries it.
            decimal? increase = change > 0 ? change : (decimal?)null, reduce = change < 0 ? -change : (decimal?)null;
            // A default variant, or one without a web variant id, has its quantity on the product
            // itself.
            if (variant.IsDefaultVariant || string.IsNullOrEmpty(variant.WebVariantId))
            {
                return a2cProduct.update(api, new productUpdate
                {
                    id = productId, warehouse_id = warehouseId, quantity = adjust.NewQty, increase_quantity = increase, reduce_quantity = reduce
                });
            }
            return a2cProductVariant.update(api, new variantUpdate
            {
                id = variant.WebVariantId, product_id = productId, warehouse_id = warehouseId, quantity = adjust.NewQty,
                increase_quantity = increase, reduce_quantity = reduce
            });
        }
    }
}
