// Stand-in for the front program's plug-in API (not the real thing): the product item members the delivery history plug-in reads.
using System.Collections.Generic;
using Brarovo.Front.Api.Data.Assortment;

namespace Brarovo.Front.Api.Data.Orders
{
    public partial interface IOrderProductItem
    {
        IProductSize Size { get; }
        IReadOnlyList<IOrderModifierItem> Modifiers { get; }
    }
}
