/*
 * Pulls orders from each valid Api2Cart cart of the selected provider and stores each one as an
 * order row with items, plus a transaction with detail lines. PullOrdersRPC pages through each
 * cart's order list by cursor. For each page it loads the stored orders, products and variants in
 * batches, then hands each order to Store. Store fills the order, resizes the item and detail
 * lists to the order's line count and fills them row by row. Each cart is saved on its own after
 * its last page, with MinOrderModifiedAt moved to the newest modify date seen so the next pull
 * starts there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using IdeaBlade.Persistence;
using RT2_5.Models.Api2Cart_v1_1;
using RT2_5.Models.Api2Cart_v1_1.Json;
using RT2_5.Models.Api2Cart_v1_1.RequestJson;
using RT2_5.Models.Unmapped;

namespace RT2_5.Models.RpcClasses
{
    /// <summary>Server methods of the web order pull.</summary>
    public static class WebOrderRPC
    {
        /// <summary>
        /// Orders requested on a cart's first page only; every later request passes just the cursor
        /// from the previous page.
        /// </summary>
        private const int PageSize = 100;

        /// <summary>Runs PullOrdersRPC with the server's own manager.</summary>
        public static a2cRpcResult PullOrders(PersistenceManager pm)
        {
            return (a2cRpcResult)pm.InvokeServerMethod(PullOrdersRPC);
        }

        /// <summary>
        /// Stores, for each valid cart of the selected provider, the orders modified since its MinOrderModifiedAt with
        /// their items and transaction (an order pulled again is updated), then moves MinOrderModifiedAt to the newest.
        /// </summary>
        public static object PullOrdersRPC(PersistenceManager pm, params object[] args)
        {
            return RpcCommon.Run(result =>
            {
                foreach (var (provider, carts) in RpcCommon.ValidCarts(pm))
                {
                    foreach (var cart in carts)
                    {
                        // All of the cart's warehouses, loaded once and searched in memory by
                        // Store to map each order to an inventory group.
                        var warehouses = pm.Get<A2Cv1_1_Warehouse>(("Api2CartCredId", cart.Id));
                        // Tracks the latest WebModifyDate seen in this cart; it starts at the old
                        // mark, so it can only move forward.
                        var newest = cart.MinOrderModifiedAt;
                        var query = new orderListParams { UseCursor = true, Start = 0, Count = PageSize, ModifiedFrom = cart.MinOrderModifiedAt };
                        a2cResponse page;
                        do
                        {
                            page = a2cOrder.list(cart.Api(), query);
                            // Counted for every request, including one that fails.
                            result.TotalApiCalls++;
                            if (page.FetchException != null)
                            {
                                // Orders read so far are kept, but the cart is read again from the same date next time.
                                result.Exception = page.FetchException;
                                result.AddLog($"Cart {cart.Id}: {page.FetchException.Message}");
                                newest = cart.MinOrderModifiedAt;
                                // Break leaves only the do loop, so the count and save below still
                                // run for this cart and the next cart is still pulled.
                                break;
                            }
                            // A page without an order list is treated as empty.
                            var orders = page.OrderList ?? new List<Order>();
                            // Stored orders, products and variants for the whole page come from
                            // three queries and are then matched in memory, rather than queried
                            // per order.
                            var stored = pm.Get<Api2Cart_Order>(("Api2CartCredId", cart.Id), ("WebId", orders.Select(s => s.id).ToList()));
                            var products = pm.Get<A2Cv1_1_Product>(("Api2CartCredId", cart.Id),
                                ("WebId", orders.SelectMany(s => s.order_products ?? new List<OrderProduct>()).Select(s => s.product_id).Distinct().ToList()));
                            var variants = pm.Get<A2Cv1_1_Variant>(("A2CProductId", products.Select(s => s.Id).ToList()));
                            foreach (var order in orders)
                            {
                                // An order already stored for this cart is updated in place,
                                // otherwise a new row is created, so pulling the same order twice
                                // does not add a second row.
                                var entity = stored.FirstOrDefault(f => f.WebId == order.id) ?? EntityFactory.Create<Api2Cart_Order>(pm, null, null);
                                Store(pm, provider, cart, entity, order, warehouses, products, variants);
                                // Example: with the mark at 12:00 and orders modified at 13:00 and
                                // 11:00, newest ends at 13:00.
                                newest = entity.WebModifyDate > newest ? entity.WebModifyDate : newest;
                            }
                            // An empty PageNext on this page ends the loop.
                            query = new orderListParams { UseCursor = true, PageCursor = page.PageNext };
                        }
                        while (!string.IsNullOrEmpty(page.PageNext));

                        // Counts every Added or Modified row pending in the manager before the
                        // save, so orders, items, transactions and detail lines all count.
                        result.EntitiesCreated += pm.GetEntities(DataRowState.Added).Count;
                        result.EntitiesUpdated += pm.GetEntities(DataRowState.Modified).Count;
                        cart.MinOrderModifiedAt = newest;
                        // Saved per cart: a later cart that throws ends the whole run inside Run,
                        // but carts already saved stay saved.
                        pm.SaveChanges();
                    }
                }
            });
        }

        /// <summary>Copies a web order onto its entity, its items and its transaction with lines.</summary>
        private static void Store(PersistenceManager pm, WebStoreProvider provider, A2Cv1_1_Creds cart, Api2Cart_Order entity, Order order,
            List<A2Cv1_1_Warehouse> warehouses, List<A2Cv1_1_Product> products, List<A2Cv1_1_Variant> variants)
        {
            // A multi-warehouse order uses its first warehouse id; with a null or empty list the
            // store id is used.
            var warehouseId = order.warehouses_ids?.FirstOrDefault() ?? order.store_id;
            entity.CompanyCode = provider.CompanyCode;
            entity.WebStoreProviderId = provider.Id;
            entity.Api2CartCredId = cart.Id;
            // An unmatched warehouse falls back to the cart's IsDefault placeholder; with neither,
            // InvGroupId stays null.
            entity.InvGroupId = (warehouses.FirstOrDefault(f => f.WebId == warehouseId) ?? warehouses.FirstOrDefault(f => f.IsDefault))?.InvGroupId;
            entity.WebId = order.id;
            entity.WebOrderId = order.order_id;
            entity.Status = Status(order);
            entity.OrderType = order.shipping_method?.name;
            entity.WebCustomerId = order.customer?.id;
            entity.WebCustomerFirstName = order.customer?.first_name;
            entity.WebCustomerLastName = order.customer?.last_name;
            entity.WebCustomerEmail = order.customer?.email;
            entity.ShippingFirstName = order.shipping_address?.first_name;
            entity.ShippingLastName = order.shipping_address?.last_name;
            entity.ShippingAddress1 = order.shipping_address?.address1;
            entity.ShippingAddress2 = order.shipping_address?.address2;
            entity.ShippingCity = order.shipping_address?.city;
            entity.ShippingState = order.shipping_address?.state?.code;
            entity.ShippingZip = order.shipping_address?.postcode;
            entity.BillingFirstName = order.billing_address?.first_name;
            entity.BillingLastName = order.billing_address?.last_name;
            entity.BillingAddress1 = order.billing_address?.address1;
            entity.BillingAddress2 = order.billing_address?.address2;
            entity.BillingCity = order.billing_address?.city;
            entity.BillingState = order.billing_address?.state?.code;
            entity.BillingZip = order.billing_address?.postcode;
            // Missing totals are stored as 0.
            entity.SubTotal = order.totals?.subtotal ?? 0;
            entity.Tax = order.totals?.tax ?? 0;
            entity.Total = order.totals?.total ?? 0;
            entity.WebCreateDate = Date(order.create_at);
            // An order with no modify date takes its create date, so the mark in PullOrdersRPC
            // still advances.
            entity.WebModifyDate = order.modified_at == null ? entity.WebCreateDate : Date(order.modified_at);

            var transaction = entity.Transactions.FirstOrDefault();
            // The employee is set only when the transaction is first made, so a re-pull keeps the
            // employee it already has.
            if (transaction == null)
            {
                transaction = EntityFactory.Create<Transaction>(pm, null, null);
                transaction.EmployeeId = provider.EmployeeForNewTransactions;
            }
            transaction.CompanyCode = entity.CompanyCode;
            // An order with no mapped inventory group gets 0.
            transaction.InvGroupId = entity.InvGroupId ?? 0;
            transaction.A2COrderId = entity.Id;
            transaction.TransactionNumber = entity.WebOrderId;
            transaction.TransactionStatus = entity.Status;
            transaction.TransactionType = "Web Order";
            transaction.Subtotal = entity.SubTotal;
            transaction.Taxes = entity.Tax;
            transaction.Total = entity.Total;
            // Example: shipping method "Store Pickup" gives true; a null method makes the
            // comparison null, which is false.
            transaction.IsPickupInStore = entity.OrderType?.IndexOf("pickup", StringComparison.OrdinalIgnoreCase) >= 0;
            transaction.StartDate = entity.WebCreateDate;
            transaction.FirstName = entity.WebCustomerFirstName;
            transaction.LastName = entity.WebCustomerLastName;
            transaction.CustomerPhone = order.customer?.phone;
            transaction.CustomerEmail = entity.WebCustomerEmail;

            var lines = order.order_products ?? new List<OrderProduct>();
            // Items and details are matched to lines by position, not by order_product_id: a
            // re-pulled order with 3 lines where 4 were stored rewrites rows 1 to 3 and deletes
            // the fourth.
            var items = Resize(pm, entity.Api2Cart_OrderItems, lines.Count);
            var details = Resize(pm, transaction.TransactionDetails, lines.Count);
            for (int i = 0; i < lines.Count; i++)
            {
                var line = lines[i];
                // A product not stored for this cart gives a null id, which matches no variant, so
                // the item stays unmapped and takes the line's model as its sku.
                var productId = products.FirstOrDefault(f => f.WebId == line.product_id)?.Id;
                // A line without variant_id matches the product's default variant.
                var variant = variants.FirstOrDefault(f => f.A2CProductId == productId
                    && (string.IsNullOrEmpty(line.variant_id) ? f.IsDefaultVariant : f.WebVariantId == line.variant_id));
                var item = items[i];
                item.A2COrderId = entity.Id;
                item.WebOrderProductId = line.order_product_id;
                item.WebProductId = line.product_id;
                item.WebVariantId = line.variant_id;
                item.RtProductId = variant?.RtProductid;
                item.VariantSku = variant?.WebSku ?? line.model;
                item.VariantName = line.name;
                item.Size1 = variant?.Size1ValueName;
                item.Size2 = variant?.Size2ValueName;
                item.Color = variant?.ColorValueName;
                item.UnitPrice = line.price;
                item.Quantity = line.quantity;
                item.Tax_Percent = line.tax_percent;
                item.Tax_Amount = line.tax_value;
                item.TotalPrice = line.total_price;

                var detail = details[i];
                // The detail copies the item just filled, so both hold the same sku, sizes, prices
                // and catalogue product.
                detail.TransactionId = transaction.Id;
                detail.ProductId = item.RtProductId;
                detail.Sku = item.VariantSku;
                detail.Description = item.VariantName;
                detail.Size1 = item.Size1;
                detail.Size2 = item.Size2;
                detail.Color = item.Color;
                detail.UnitPrice = item.UnitPrice;
                detail.Quantity = item.Quantity;
                detail.PriceExt = item.TotalPrice;
            }
        }

        /// <summary>The first count rows, new ones added as needed and the rest deleted.</summary>
        private static List<T> Resize<T>(PersistenceManager pm, List<T> rows, int count) where T : Entity, new()
        {
            // Extra rows are copied to a list before deleting, so the deletes never run while rows
            // is being enumerated.
            rows.Skip(count).ToList().ForEach(f => f.Delete());
            // Example: 3 rows and count 5 return the 3 plus 2 new rows; 5 rows and count 2 delete
            // the last 3 and return the first 2.
            return rows.Take(count).Concat(Enumerable.Range(0, Math.Max(0, count - rows.Count)).Select(s => EntityFactory.Create<T>(pm, null, null))).ToList();
        }

        /// <summary>In Progress, Complete (completed, shipped or fulfilled) or Cancelled, as Manage Web Orders filters them.</summary>
        private static string Status(Order order)
        {
            // Id and name are joined and lowercased so either may carry the keyword; "cancel" is
            // tested first and wins over any other match. Example: null id and name "Shipped" give
            // " shipped", which is Complete.
            var status = $"{order.status?.id} {order.status?.name}".ToLowerInvariant();
            return status.Contains("cancel") ? "Cancelled"
                : status.Contains("complete") || status.Contains("shipped") || order.additional_fields?.fulfillment_status == "fulfilled" ? "Complete"
                : "In Progress";
        }

        private static DateTime Date(a2cDateTime date)
        {
            // A missing or unparsable date becomes DateTime.MinValue, which never raises the
            // modify-date mark.
            return DateTime.TryParse(date?.value, CultureInfo.InvariantCulture, DateTimeStyles.None, out var value) ? value : DateTime.MinValue;
        }
    }
}
