// Stand-in for the front program's plug-in API (not the real thing): a product dish of a kitchen order, with its modifiers.
using System.Collections.Generic;
using Brarovo.Front.Api.Data.Assortment;

namespace Brarovo.Front.Api.Data.Kitchen
{
    public partial interface IKitchenOrderProductItem : IKitchenOrderCookingItem
    {
        IProduct Product { get; }
        decimal Amount { get; }
        IReadOnlyList<IKitchenOrderModifierItem> Modifiers { get; }
    }
}
