// Stand-in for the front program's plug-in API (not the real thing): a modifier of a dish of an in-memory kitchen order.
using System;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Kitchen;

namespace Brarovo.Front.Api.InMemory
{
    public partial class KitchenOrderModifierItem : IKitchenOrderModifierItem
    {
        public Guid Id { get; set; } = Guid.NewGuid();
        public bool Deleted { get; set; }
        public bool IsSeparate { get; set; }
        public KitchenOrderItemProcessingStatus ProcessingStatus { get; set; }
        public IKitchen Kitchen { get; set; }
        public IProduct Product { get; set; }
        public decimal Amount { get; set; } = 1;

        internal KitchenOrderModifierItem Copy() => (KitchenOrderModifierItem)MemberwiseClone();
    }
}
