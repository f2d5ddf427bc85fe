using System.Collections.Generic;
using System.Linq;
using RT2_5.Models.Api2Cart_v1_1.Json;

namespace EntityServices.Api2Cart_v1_1.Models
{
    /// <summary>
    /// One value of a web product's option (e.g. Size: M).
    /// </summary>
    public class a2cOptionViewModel
    {
        public string OptionId { get; set; }
        public string OptionName { get; set; }
        public string ValueId { get; set; }
        public string ValueName { get; set; }
    }

    /// <summary>
    /// Builds view models from Api2Cart replies.
    /// </summary>
    public static class a2cUtilities
    {
        /// <summary>
        /// Every value of every option, one view model each.
        /// </summary>
        public static List<a2cOptionViewModel> ExtractOptionVMs(List<ProductOption> productOptions) =>
            (productOptions ?? new List<ProductOption>()).SelectMany(o => (o.option_items ?? new List<ProductOptionItem>())
                .Select(i => new a2cOptionViewModel { OptionId = o.id, OptionName = o.name, ValueId = i.id, ValueName = i.name })).ToList();

        /// <summary>
        /// The option values of a variant's combination, named from its product's options.
        /// </summary>
        public static List<a2cOptionViewModel> ExtractOptionVMs(List<Combination> combination, List<a2cOptionViewModel> options) =>
            (combination ?? new List<Combination>()).Select(c => options?.FirstOrDefault(f => f.OptionId == c.option_id && f.ValueId == c.option_value_id)
                ?? new a2cOptionViewModel { OptionId = c.option_id, ValueId = c.option_value_id }).ToList();

        /// <summary>
        /// Product view models; each gets a default variant from the product's own fields.
        /// </summary>
        public static List<a2cProductViewModel> ExtractProductVMs(List<Product> products) =>
            (products ?? new List<Product>()).Select(p =>
            {
                var vm = new a2cProductViewModel(p);
                vm.Variants.Add(new a2cVariantViewModel
                {
                    VariantId = string.Empty,
                    ProductId = p.id,
                    Name = p.name,
                    Model = p.u_model,
                    VariantModel = p.u_model,
                    Sku = p.u_sku,
                    Barcode = p.u_upc,
                    Brand = p.u_brand,
                    BrandId = p.u_brand_id,
                    Price = p.price,
                    Inventories = p.inventory ?? new List<inventory>(),
                    IsDefaultVariant = true
                });
                return vm;
            }).ToList();

        /// <summary>
        /// View models of the given variants of product, named after it (none when children is null).
        /// </summary>
        public static List<a2cVariantViewModel> ExtractVariantVMs(Product product, List<Children> children = null)
        {
            var options = ExtractOptionVMs(product.product_options);
            return (children ?? new List<Children>()).Where(w => w.parent_id == product.id)
                .Select(s => new a2cVariantViewModel(s, options) { Name = product.name }).ToList();
        }

        /// <summary>
        /// Warehouse view models.
        /// </summary>
        public static List<a2cWarehouseViewModel> ExtractWarehouseVMs(List<warehouse> warehouses) =>
            (warehouses ?? new List<warehouse>()).Select(s => new a2cWarehouseViewModel(s)).ToList();

        /// <summary>
        /// Order view models.
        /// </summary>
        public static List<a2cOrderViewModel> ExtractOrderVMs(List<Order> orders) =>
            (orders ?? new List<Order>()).Select(s => new a2cOrderViewModel(s)).ToList();
    }

    /// <summary>
    /// Rules of what each cart platform accepts when products are added.
    /// </summary>
    public static class a2cUtils
    {
        /// <summary>
        /// WooCommerce keeps one SKU, which Api2Cart fills from model; other carts take sku apart from model.
        /// </summary>
        public static bool ProductAddIncludeSku(string cartType) => !IsWoocommerce(cartType);

        /// <summary>
        /// A variant attribute value must not be blank; WooCommerce also rejects "|", its value separator.
        /// </summary>
        public static bool VariantAddValidSize(string cartType, string value) =>
            !string.IsNullOrWhiteSpace(value) && !(IsWoocommerce(cartType) && value.Contains("|"));

        internal static bool IsWoocommerce(string cartType) => cartType?.StartsWith("Woocommerce") ?? false;
    }

    /// <summary>
    /// Product status values per cart platform.
    /// </summary>
    public static class a2cProductUtils
    {
        /// <summary>
        /// The status a new product gets: published or draft, in the cart platform's words.
        /// </summary>
        public static string GetStatus(string cartType, bool published)
        {
            if (a2cUtils.IsWoocommerce(cartType))
            {
                return published ? "publish" : "draft";
            }
            if (cartType == "Shopify")
            {
                return published ? "active" : "draft";
            }
            return published ? "enabled" : "disabled";
        }
    }
}
