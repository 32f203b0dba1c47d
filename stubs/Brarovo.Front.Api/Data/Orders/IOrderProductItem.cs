// Stand-in for the front program's plug-in API (not the real thing): a product item of an order.
using Brarovo.Front.Api.Data.Assortment;

namespace Brarovo.Front.Api.Data.Orders
{
    public partial interface IOrderProductItem : IOrderRootItem
    {
        IProduct Product { get; }
        decimal ResultSum { get; }
    }
}
