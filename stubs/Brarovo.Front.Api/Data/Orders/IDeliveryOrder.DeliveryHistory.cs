// Stand-in for the front program's plug-in API (not the real thing): the delivery order members the delivery history plug-in reads.
namespace Brarovo.Front.Api.Data.Orders
{
    public partial interface IDeliveryOrder
    {
        ICustomer Customer { get; }
    }
}
