// Stand-in for the front program's plug-in API (not the real thing): an order.
using System.Collections.Generic;

namespace Brarovo.Front.Api.Data.Orders
{
    public partial interface IOrder
    {
        IReadOnlyList<IOrderRootItem> Items { get; }
        decimal ResultSum { get; }
    }
}
