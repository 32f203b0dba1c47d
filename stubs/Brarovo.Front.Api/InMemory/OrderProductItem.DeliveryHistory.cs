// Stand-in for the front program's plug-in API (not the real thing): the size and modifiers of an in-memory product item.
using System;
using System.Collections.Generic;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Orders;

namespace Brarovo.Front.Api.InMemory
{
    public partial class OrderProductItem
    {
        public IProductSize Size { get; set; }
        public IReadOnlyList<IOrderModifierItem> Modifiers { get; set; } = Array.Empty<IOrderModifierItem>();
    }
}
