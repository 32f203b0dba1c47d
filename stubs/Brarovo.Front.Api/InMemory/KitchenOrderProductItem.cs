// Stand-in for the front program's plug-in API (not the real thing): a product dish of an in-memory kitchen order.
using System;
using System.Collections.Generic;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Kitchen;

namespace Brarovo.Front.Api.InMemory
{
    public partial class KitchenOrderProductItem : IKitchenOrderProductItem
    {
        public Guid Id { get; set; } = Guid.NewGuid();
        public bool Deleted { get; set; }
        public KitchenOrderItemProcessingStatus ProcessingStatus { get; set; }
        public IKitchen Kitchen { get; set; }
        public IProduct Product { get; set; }
        public decimal Amount { get; set; } = 1;
        public IReadOnlyList<IKitchenOrderModifierItem> Modifiers { get; set; } = Array.Empty<IKitchenOrderModifierItem>();

        internal KitchenOrderProductItem Copy() => (KitchenOrderProductItem)MemberwiseClone();
    }
}
