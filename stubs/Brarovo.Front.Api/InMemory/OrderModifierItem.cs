// Stand-in for the front program's plug-in API (not the real thing): a modifier of an in-memory order item.
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Orders;

namespace Brarovo.Front.Api.InMemory
{
    public partial class OrderModifierItem : IOrderModifierItem
    {
        public OrderModifierItem(IProduct product, decimal amount, IProductGroup productGroup)
        {
            Product = product;
            Amount = amount;
            ProductGroup = productGroup;
        }

        public IProduct Product { get; }
        public decimal Amount { get; }
        public IProductGroup ProductGroup { get; }
    }
}
