// Stand-in for the Api2Cart v1.1 web service (https://api.api2cart.com/v1.1): answers <method>.json requests on
// 127.0.0.1 from carts kept in memory, keyed by store key and seeded from a JSON file.
// Usage: Api2CartServer --port N --seed FILE.json
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

static class Program
{
    static JObject _seed;
    static long _lastId;

    static void Main(string[] args)
    {
        string Arg(string name) => args.SkipWhile(s => s != name).Skip(1).FirstOrDefault();
        _seed = JObject.Parse(File.ReadAllText(Arg("--seed")));
        _lastId = _seed.SelectTokens("..id").Select(t => long.TryParse((string)t, out var n) ? n : 0).DefaultIfEmpty().Max();
        var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{Arg("--port")}/");
        listener.Start();
        // Serves plain HTTP on the loopback address only, where the real service is reached over
        // HTTPS from anywhere.
        Console.WriteLine($"Api2Cart stand-in listening on http://127.0.0.1:{Arg("--port")}/v1.1");
        while (true)
        {
            // Requests are taken one at a time on this single thread, so a slow request holds up
            // every other client, unlike the real service, which answers many clients at once.
            var context = listener.GetContext();
            JObject reply;
            try
            {
                reply = Handle(context.Request);
            }
            catch (Exception ex)
            {
                reply = Error(9, ex.Message);
            }

            var bytes = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }

    static JObject Handle(HttpListenerRequest request)
    {
        var a = new JObject();
        foreach (string key in request.QueryString)
        {
            a[key] = request.QueryString[key];
        }

        if (request.HasEntityBody)
        {
            using (var reader = new StreamReader(request.InputStream))
            {
                a.Merge(JObject.Parse(reader.ReadToEnd()));
            }
        }

        var cursor = (string)a["page_cursor"];
        if (!string.IsNullOrEmpty(cursor))
        {
            var saved = JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(cursor)));
            saved["api_key"] = a["api_key"];
            saved["store_key"] = a["store_key"];
            a = saved;
        }

        var method = Regex.Replace(request.Url.Segments.Last(), @"\.json$", "");
        if ((string)a["api_key"] != (string)_seed["api_key"])
        {
            return Error(2, "Incorrect API Key");
        }

        if (method == "cart.list")
        {
            return Ok(new JObject { ["supported_carts"] = _seed["supported_carts"] });
        }

        if (!(_seed["carts"][(string)a["store_key"] ?? ""] is JObject cart))
        {
            return Error(101, "Store not found");
        }

        var products = (JArray)cart["products"];
        // Every write below (product.add, product.variant.add, product.update and
        // product.variant.update) changes only the carts held in this process. The changes are
        // never written back to the seed file and are lost when the process stops, whereas the
        // real service changes the connected store.
        switch (method)
        {
            case "cart.info":
                return Ok(cart["info"]);
            case "cart.methods":
                return Ok(cart["methods"]);
            case "product.list":
                var ids = List(a["product_ids"]);
                return Page(a, products.Where(p => ids == null || ids.Contains((string)p["id"])), "product", "products_count");
            case "product.info":
                return Find(products, a["id"], out var found) ?? Ok(Out(found));
            case "product.find":
                return FindProducts(a, products);
            case "product.add":
                return AddProduct(a, products);
            case "product.variant.add":
                return AddVariant(a, products);
            case "product.update":
                return Find(products, a["id"], out var product) ?? Update(cart, product, a, "u_sku", "price", "quantity");
            case "product.variant.update":
                return Find(products.SelectMany(p => p["children"]), a["id"], out var child) ?? Update(cart, child, a, "sku", "default_price", "inventory_level");
            case "product.child_item.list":
                var parents = List(a["product_ids"] ?? a["product_id"]);
                return Page(a, products.Where(p => parents == null || parents.Contains((string)p["id"])).SelectMany(p => p["children"]), "children", "total_count");
            case "order.list":
                var orders = cart["orders"].Where(o => InRange(o["create_at"], a["created_from"], a["created_to"]) && InRange(o["modified_at"], a["modified_from"], a["modified_to"]));
                return Page(a, orders, "order", "orders_count");
            case "order.status.list":
                return Ok(new JObject { ["cart_order_statuses"] = cart["order_statuses"] });
            case "order.shipment.list":
                if (a["order_id"] == null)
                {
                    return Error(114, "Required parameter order_id is not specified");
                }

                return Find(cart["orders"], a["order_id"], out var order) ?? Page(a, order["shipments"], "shipment", "shipment_count");
            case "customer.list":
                return Page(a, cart["customers"], "customer", "customers_count");
            default:
                // Only the methods named above are answered. Other real methods, such as
                // category.list or order.add, get this error here.
                return Error(3, $"Method {method} is not supported");
        }
    }

    static JObject FindProducts(JObject a, JArray products)
    {
        var value = (string)a["find_value"];
        if (string.IsNullOrEmpty(value))
        {
            return Error(114, "Required parameter find_value is not specified");
        }

        var pattern = (string)a["find_params"] == "whole_words" ? $@"\b{Regex.Escape(value)}\b" : Regex.Escape(value);
        var fields = ((string)a["find_where"] ?? "name").Split(',');
        var hits = products.Where(p => fields.Any(f => Regex.IsMatch((string)(p[f] ?? p["u_" + f]) ?? "", pattern, RegexOptions.IgnoreCase)));
        return Ok(new JObject { ["product"] = new JArray(hits.Select(Out)) });
    }

    static JObject AddProduct(JObject a, JArray products)
    {
        if (string.IsNullOrEmpty((string)a["name"]))
        {
            return Error(114, "Required parameter name is not specified");
        }

        var product = new JObject
        {
            ["id"] = NewId(), ["type"] = "simple", ["name"] = a["name"], ["description"] = a["description"],
            ["u_model"] = a["model"], ["u_sku"] = a["sku"] ?? a["model"], ["u_upc"] = a["barcode"],
            ["price"] = a["price"] ?? 0, ["cost_price"] = a["cost_price"] ?? 0, ["quantity"] = 0,
            ["manage_stock"] = a["manage_stock"] ?? true, ["status"] = a["status"],
            ["create_at"] = Now(), ["modified_at"] = Now(),
            ["product_options"] = new JArray(), ["inventory"] = new JArray(), ["children"] = new JArray()
        };
        products.Add(product);
        return Ok(new JObject { ["product_id"] = product["id"] });
    }

    static JObject AddVariant(JObject a, JArray products)
    {
        var error = Find(products, a["product_id"], out var parent);
        if (error != null)
        {
            return error;
        }

        var combination = new JArray();
        foreach (var attribute in a["attributes"] ?? new JArray())
        {
            var options = (JArray)parent["product_options"];
            var option = options.FirstOrDefault(o => (string)o["name"] == (string)attribute["attribute_name"]);
            if (option == null)
            {
                var id = NewId();
                options.Add(option = new JObject { ["id"] = id, ["product_option_id"] = id, ["name"] = attribute["attribute_name"], ["type"] = "select", ["option_items"] = new JArray() });
            }

            var items = (JArray)option["option_items"];
            var item = items.FirstOrDefault(i => (string)i["name"] == (string)attribute["attribute_value"]);
            if (item == null)
            {
                var id = NewId();
                items.Add(item = new JObject { ["id"] = id, ["product_option_item_id"] = id, ["name"] = attribute["attribute_value"] });
            }

            combination.Add(new JObject { ["option_id"] = option["id"], ["option_value_id"] = item["id"] });
        }

        var child = new JObject
        {
            ["id"] = NewId(), ["parent_id"] = parent["id"], ["sku"] = a["sku"] ?? a["model"], ["upc"] = a["barcode"],
            ["name"] = parent["name"], ["default_price"] = a["price"] ?? 0, ["cost_price"] = 0,
            ["manage_stock"] = a["manage_stock"] ?? true, ["inventory_level"] = 0,
            ["combination"] = combination, ["inventory"] = new JArray()
        };
        ((JArray)parent["children"]).Add(child);
        return Ok(new JObject { ["product_variant_id"] = child["id"] });
    }

    /// Sets the given fields and the stock in a["warehouse_id"] (default: the cart's first warehouse).
    static JObject Update(JToken cart, JToken item, JObject a, string skuField, string priceField, string totalField)
    {
        foreach (var (from, to) in new[] { ("sku", skuField), ("price", priceField), ("cost_price", "cost_price"), ("description", "description"), ("name", "name") })
        {
            if (a[from] != null)
            {
                item[to] = a[from];
            }
        }

        if (a["quantity"] != null || a["increase_quantity"] != null || a["reduce_quantity"] != null)
        {
            var warehouseId = (string)a["warehouse_id"] ?? (string)cart.SelectToken("info.warehouses[0].id") ?? "0";
            var stock = item["inventory"].FirstOrDefault(i => (string)i["warehouse_id"] == warehouseId);
            if (stock == null)
            {
                ((JArray)item["inventory"]).Add(stock = new JObject { ["warehouse_id"] = warehouseId, ["quantity"] = 0 });
            }

            var quantity = (decimal?)a["quantity"] ?? (decimal)stock["quantity"] + ((decimal?)a["increase_quantity"] ?? 0) - ((decimal?)a["reduce_quantity"] ?? 0);
            stock["quantity"] = quantity;
            stock["in_stock"] = quantity > 0;
            item[totalField] = item["inventory"].Sum(i => (decimal)i["quantity"]);
        }

        item["modified_at"] = Now();
        return Ok(new JObject { ["updated_items"] = 1 });
    }

    /// One page from a["start"] (default 0) of a["count"] (default 10) items, with the cursor of the next page.
    static JObject Page(JObject a, IEnumerable<JToken> all, string listName, string countName)
    {
        var list = (all ?? new JArray()).ToList();
        int start = (int?)a["start"] ?? 0, count = (int?)a["count"] ?? 10;
        string next = null;
        if (start + count < list.Count)
        {
            var saved = (JObject)a.DeepClone();
            saved.Remove("api_key");
            saved.Remove("store_key");
            saved.Remove("page_cursor");
            saved["start"] = start + count;
            saved["count"] = count;
            next = Convert.ToBase64String(Encoding.UTF8.GetBytes(saved.ToString(Formatting.None)));
        }

        var reply = Ok(new JObject { [countName] = list.Count, [listName] = new JArray(list.Skip(start).Take(count).Select(Out)) });
        reply["pagination"] = new JObject { ["previous"] = null, ["next"] = next };
        return reply;
    }

    static JObject Find(IEnumerable<JToken> items, JToken id, out JToken found)
    {
        found = items.FirstOrDefault(i => (string)i["id"] == (string)id);
        return found == null ? Error(112, $"Item {id} not found") : null;
    }

    static HashSet<string> List(JToken ids) => ids == null ? null : new HashSet<string>(((string)ids).Split(','));

    static bool InRange(JToken date, JToken from, JToken to)
    {
        return (from == null || Date(date["value"]) >= Date(from)) && (to == null || Date(date["value"]) <= Date(to));
    }

    static DateTime Date(JToken value) => DateTime.Parse((string)value, CultureInfo.InvariantCulture);

    /// A copy of an item without the stand-in's nested stores (variants, shipments).
    static JToken Out(JToken item)
    {
        var copy = item.DeepClone();
        if (copy is JObject o)
        {
            o.Remove("children");
            o.Remove("shipments");
        }

        return copy;
    }

    static string NewId() => (++_lastId).ToString();

    static JObject Now() => new JObject { ["value"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ["format"] = "Y-m-d H:i:s" };

    static JObject Ok(JToken result) => new JObject { ["return_code"] = 0, ["return_message"] = "", ["result"] = result };

    static JObject Error(int code, string message) => new JObject { ["return_code"] = code, ["return_message"] = message, ["result"] = null };
}
