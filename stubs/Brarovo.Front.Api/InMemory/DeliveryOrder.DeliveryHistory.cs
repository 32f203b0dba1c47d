// Stand-in for the front program's plug-in API (not the real thing): the customer of an in-memory delivery order.
using Brarovo.Front.Api.Data.Orders;

namespace Brarovo.Front.Api.InMemory
{
    public partial class DeliveryOrder
    {
        public ICustomer Customer { get; set; }
    }
}
