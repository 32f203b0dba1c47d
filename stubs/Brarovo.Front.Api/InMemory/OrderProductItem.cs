// Stand-in for the front program's plug-in API (not the real thing): a product item of an in-memory order.
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Orders;

namespace Brarovo.Front.Api.InMemory
{
    public partial class OrderProductItem : IOrderProductItem
    {
        public OrderProductItem(IProduct product, decimal resultSum)
        {
            Product = product;
            ResultSum = resultSum;
        }

        public IProduct Product { get; }
        public decimal ResultSum { get; set; }
    }
}
