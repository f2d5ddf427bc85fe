using System;
using System.Collections.Generic;
using System.Linq;

namespace RT2_5.Models.Unmapped
{
    /// <summary>A form's language pack.</summary>
    public class Form
    {
        /// <summary>The form's name.</summary>
        public string Name { get; set; }
    }

    /// <summary>A web variant sent to auto-matching, and the catalogue product it matched (RtProductId, -1 when none).</summary>
    public class Api2CartVariantMapping
    {
        public long Id { get; set; }

        public string WebProductId { get; set; }

        public string WebVariantId { get; set; }

        public string WebSku { get; set; }

        public string WebModel { get; set; }

        public string WebBarcode { get; set; }

        public string WebName { get; set; }

        public string WebSize1 { get; set; }

        public string WebSize2 { get; set; }

        public string WebColor { get; set; }

        /// <summary>How many of the cart's variants share WebSku.</summary>
        public int SkuCount { get; set; }

        /// <summary>How many of the cart's variants share WebBarcode.</summary>
        public int BarcodeCount { get; set; }

        public long RtProductId { get; set; } = -1;
    }

    /// <summary>A quantity to push for a product in an inventory group: NewQty sets it, else IncreaseQty (negative reduces) adjusts it.</summary>
    public class a2cQtyAdjustAmount
    {
        /// <summary>Identifies the push item in a server method's SuccessItems.</summary>
        public Guid Guid { get; set; } = Guid.NewGuid();

        public long ProductId { get; set; }

        public long InvGroupId { get; set; }

        public decimal? NewQty { get; set; }

        public decimal? IncreaseQty { get; set; }
    }

    /// <summary>A run of push requests for one product and inventory group, pushed as one adjustment.</summary>
    public class a2cPushRequestData
    {
        /// <summary>Wraps the requests (oldest first).</summary>
        public a2cPushRequestData(List<A2Cv1_1_PushRequests> requests)
        {
            PushRequests = requests;
        }

        public Guid Guid { get; } = Guid.NewGuid();

        public List<A2Cv1_1_PushRequests> PushRequests { get; }

        public long ProductId => PushRequests.First().ProductId;

        public long InvGroupId => PushRequests.First().InvGroupId;

        /// <summary>The last set quantity among the requests, or null.</summary>
        public decimal? SetQty => PushRequests.LastOrDefault(r => r.SetQtyNotNull)?.SetQty;

        public DateTime? MaxCreateDate => PushRequests.Max(r => (DateTime?)r.CreateDate);

        /// <summary>The last set quantity plus the adjustments after it; without one, the sum of the adjustments.</summary>
        public a2cQtyAdjustAmount GetAdjustRequest()
        {
            var set = PushRequests.FindLastIndex(r => r.SetQtyNotNull);
            var adjust = PushRequests.Skip(set + 1).Sum(r => r.AdjustQty ?? 0);
            return new a2cQtyAdjustAmount
            {
                Guid = Guid,
                ProductId = ProductId,
                InvGroupId = InvGroupId,
                NewQty = set < 0 ? (decimal?)null : PushRequests[set].SetQty + adjust,
                IncreaseQty = set < 0 ? adjust : (decimal?)null
            };
        }
    }

    /// <summary>What a server method did.</summary>
    public class a2cRpcResult
    {
        public int TotalApiCalls { get; set; }

        public int EntitiesCreated { get; set; }

        public int EntitiesUpdated { get; set; }

        public bool IsContinue { get; set; }

        public string Log { get; set; }

        public Exception Exception { get; set; }

        /// <summary>The Guids of the push items that succeeded.</summary>
        public List<Guid> SuccessItems { get; set; } = new List<Guid>();

        /// <summary>Auto-match results.</summary>
        public List<Api2CartVariantMapping> ResultList { get; set; } = new List<Api2CartVariantMapping>();
    }
}
