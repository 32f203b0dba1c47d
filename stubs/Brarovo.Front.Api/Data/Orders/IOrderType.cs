// Stand-in for the front program's plug-in API (not the real thing): an order type.
using Brarovo.Front.Api.Data.Organization;

namespace Brarovo.Front.Api.Data.Orders
{
    public partial interface IOrderType
    {
        OrderServiceTypes OrderServiceType { get; }
    }
}
