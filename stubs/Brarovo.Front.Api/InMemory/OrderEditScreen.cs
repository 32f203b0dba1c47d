// Stand-in for the front program's plug-in API (not the real thing): the order edit screen of the in-memory front.
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Screens;

namespace Brarovo.Front.Api.InMemory
{
    public partial class OrderEditScreen : IOrderEditScreen
    {
        public OrderEditScreen(IOrder order)
        {
            Order = order;
        }

        public IOrder Order { get; }
    }
}
