/*
 * Wraps model entities as rows for lookups and lists. WebStoreProviderViewModel and
 * ProductViewModel read each value from the wrapped entity on every get, so they show later
 * changes to it. GeneralLookupViewModel and InvGroupViewModel hold their own values, and
 * InvGroupViewModel copies its id and name once when it is built.
 */
using RT2_5.Models;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// Base of the view models.
    /// </summary>
    public abstract class BaseViewModel
    {
    }

    /// <summary>
    /// A lookup row: an id, its display text and a selection flag.
    /// </summary>
    public class GeneralLookupViewModel
    {
        /// <summary>
        /// EntityTools.GetEmployeePerms fills these rows with AppPermissionId as Id and the
        /// permission's Display text; Selected starts false unless given.
        /// </summary>
        public GeneralLookupViewModel(long id, string display, bool selected = false)
        {
            Id = id;
            Display = display;
            Selected = selected;
        }

        public long Id { get; set; }
        public string Display { get; set; }
        public bool Selected { get; set; }
    }

    /// <summary>
    /// A web store provider's settings, read from its entity.
    /// </summary>
    public class WebStoreProviderViewModel
    {
        /// <summary>
        /// The provider is not checked, and every property reads through it, so a null provider
        /// fails on the first read.
        /// </summary>
        public WebStoreProviderViewModel(WebStoreProvider provider)
        {
            Entity = provider;
        }

        public WebStoreProvider Entity { get; }
        public long Id => Entity.Id;
        public string Name => Entity.Name;
        /// <summary>
        /// Read-only here; selection is changed on the entity itself.
        /// </summary>
        public bool Selected => Entity.Selected;
        public int PollingIntervalInMinutes => Entity.PollIntervalInMinutes;
        public int SyncOrderIntervalMinutes => Entity.SyncOrderIntervalMinutes;
        public int SyncQtyIntervalMinutes => Entity.SyncQtyIntervalMinutes;
        public bool PushStoreQuantities => Entity.PushStoreQuantities;
        public bool PullWebOrders => Entity.PullWebOrders;
        public int SyncHourStart => Entity.SyncHourStart;
        public int SyncHourEnd => Entity.SyncHourEnd;
    }

    /// <summary>
    /// An inventory group in a lookup.
    /// </summary>
    public class InvGroupViewModel
    {
        /// <summary>
        /// Copies the values now, so later changes to the entity don't reach this row; a null
        /// entity fails at once.
        /// </summary>
        public InvGroupViewModel(viewInvGroupDetails invGroup)
        {
            InvGroupId = invGroup.InvGroupId;
            Name = invGroup.DisplayName;
        }

        public long InvGroupId { get; }
        public string Name { get; }
    }

    /// <summary>
    /// A catalogue item, selectable in lists.
    /// </summary>
    public class ProductViewModel
    {
        public ProductViewModel(viewProductListHO product)
        {
            Entity = product;
        }

        public viewProductListHO Entity { get; }
        public long ProductId => Entity.Id;
        public string Sku => Entity.Sku;
        public string SkuExtended => Entity.SkuExtended;
        public string Description => Entity.Description;
        public string Size1 => Entity.Size1;
        public string Size2 => Entity.Size2;
        public string Color => Entity.Color;
        public decimal Price => Entity.Price;
        public decimal AverageCost => Entity.AverageCost;
        public bool IsNonInventory => Entity.IsNonInventory;
        public bool IsTaxable => Entity.IsTaxable;
        /// <summary>
        /// Kept on the view model rather than the entity, so selecting a row in a list doesn't
        /// change the product.
        /// </summary>
        public bool Selected { get; set; }
    }
}
