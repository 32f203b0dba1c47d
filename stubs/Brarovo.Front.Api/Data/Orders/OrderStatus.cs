// Stand-in for the front program's plug-in API (not the real thing): the state of an order.
namespace Brarovo.Front.Api.Data.Orders
{
    public enum OrderStatus
    {
        New = 0,
        Bill = 1,
        Closed = 2,
        Deleted = 3
    }
}
