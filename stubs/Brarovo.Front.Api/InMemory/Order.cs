// Stand-in for the front program's plug-in API (not the real thing): an order of the in-memory front; its sum is the sum of its items that are not deleted.
using System.Collections.Generic;
using System.Linq;
using Brarovo.Front.Api.Data.Orders;

namespace Brarovo.Front.Api.InMemory
{
    public partial class Order : IOrder
    {
        private List<IOrderRootItem> items = new List<IOrderRootItem>();

        public Order(params IOrderRootItem[] items)
        {
            this.items.AddRange(items);
        }

        public IReadOnlyList<IOrderRootItem> Items => items;

        public decimal ResultSum => items.OfType<IOrderProductItem>().Where(item => !item.Deleted).Sum(item => item.ResultSum)
            + items.OfType<OrderCompoundItem>().Where(item => !item.Deleted).Sum(item => item.ResultSum);

        internal void AddItems(IEnumerable<IOrderRootItem> newItems) => items.AddRange(newItems);
    }
}
