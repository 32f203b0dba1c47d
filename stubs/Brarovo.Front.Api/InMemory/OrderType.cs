// Stand-in for the front program's plug-in API (not the real thing): an order type of the in-memory front.
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization;

namespace Brarovo.Front.Api.InMemory
{
    public partial class OrderType : IOrderType
    {
        public OrderType(OrderServiceTypes orderServiceType)
        {
            OrderServiceType = orderServiceType;
        }

        public OrderServiceTypes OrderServiceType { get; }
    }
}
