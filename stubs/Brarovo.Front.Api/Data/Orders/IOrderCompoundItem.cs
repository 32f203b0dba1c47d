// Stand-in for the front program's plug-in API (not the real thing): a compound item of an order: one or two components made by a template, with modifiers common to both.
using System.Collections.Generic;
using Brarovo.Front.Api.Data.Assortment;

namespace Brarovo.Front.Api.Data.Orders
{
    public partial interface IOrderCompoundItem : IOrderRootItem
    {
        ICompoundItemTemplate Template { get; }
        decimal Amount { get; }
        IProductSize Size { get; }
        bool Deleted { get; }
        IOrderCompoundItemComponent PrimaryComponent { get; }
        IOrderCompoundItemComponent SecondaryComponent { get; }
        IReadOnlyList<IOrderModifierItem> CommonModifiers { get; }
    }
}
