// Stand-in for the front program's plug-in API (not the real thing): an item at the top level of an order.
namespace Brarovo.Front.Api.Data.Orders
{
    public partial interface IOrderRootItem
    {
    }
}
