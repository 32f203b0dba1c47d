// Stand-in for the front program's plug-in API (not the real thing): a compound item of an in-memory order.
using System;
using System.Collections.Generic;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Orders;

namespace Brarovo.Front.Api.InMemory
{
    public partial class OrderCompoundItem : IOrderCompoundItem
    {
        public OrderCompoundItem(ICompoundItemTemplate template, decimal amount, OrderCompoundItemComponent primaryComponent,
            OrderCompoundItemComponent secondaryComponent)
        {
            Template = template;
            Amount = amount;
            PrimaryComponent = primaryComponent;
            SecondaryComponent = secondaryComponent;
        }

        public ICompoundItemTemplate Template { get; }
        public decimal Amount { get; }
        public IProductSize Size { get; set; }
        public IOrderGuestItem Guest { get; set; }
        public decimal ResultSum { get; set; }
        public bool Deleted { get; set; }
        public IOrderCompoundItemComponent PrimaryComponent { get; }
        public IOrderCompoundItemComponent SecondaryComponent { get; }
        public IReadOnlyList<IOrderModifierItem> CommonModifiers { get; set; } = Array.Empty<IOrderModifierItem>();
    }
}
