// Stand-in for the front program's plug-in API (not the real thing): a dish of a kitchen order.
using System;

namespace Brarovo.Front.Api.Data.Kitchen
{
    public partial interface IKitchenOrderCookingItem
    {
        Guid Id { get; }
        bool Deleted { get; }
        KitchenOrderItemProcessingStatus ProcessingStatus { get; }
        IKitchen Kitchen { get; }
    }
}
