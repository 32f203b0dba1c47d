// Stand-in for the front program's plug-in API (not the real thing): a component of a compound item.
using System.Collections.Generic;
using Brarovo.Front.Api.Data.Assortment;

namespace Brarovo.Front.Api.Data.Orders
{
    public partial interface IOrderCompoundItemComponent
    {
        IProduct Product { get; }
        IReadOnlyList<IOrderModifierItem> Modifiers { get; }
    }
}
