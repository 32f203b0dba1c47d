// Stand-in for the front program's plug-in API (not the real thing): a modifier of a kitchen order's dish; a separate one is cooked and tracked on its own.
using System;
using Brarovo.Front.Api.Data.Assortment;

namespace Brarovo.Front.Api.Data.Kitchen
{
    public partial interface IKitchenOrderModifierItem
    {
        Guid Id { get; }
        bool Deleted { get; }
        bool IsSeparate { get; }
        KitchenOrderItemProcessingStatus ProcessingStatus { get; }
        IKitchen Kitchen { get; }
        IProduct Product { get; }
        decimal Amount { get; }
    }
}
