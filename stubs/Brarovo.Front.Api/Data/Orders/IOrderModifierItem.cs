// Stand-in for the front program's plug-in API (not the real thing): a modifier of an order item or of a compound item's component.
using Brarovo.Front.Api.Data.Assortment;

namespace Brarovo.Front.Api.Data.Orders
{
    public partial interface IOrderModifierItem
    {
        IProduct Product { get; }
        decimal Amount { get; }
        IProductGroup ProductGroup { get; }
    }
}
