// Stand-in for the front program's plug-in API (not the real thing): a component of an in-memory compound item.
using System;
using System.Collections.Generic;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Orders;

namespace Brarovo.Front.Api.InMemory
{
    public partial class OrderCompoundItemComponent : IOrderCompoundItemComponent
    {
        public OrderCompoundItemComponent(IProduct product)
        {
            Product = product;
        }

        public IProduct Product { get; }
        public IReadOnlyList<IOrderModifierItem> Modifiers { get; set; } = Array.Empty<IOrderModifierItem>();
    }
}
