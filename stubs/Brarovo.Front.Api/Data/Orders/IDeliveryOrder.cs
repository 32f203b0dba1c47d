// Stand-in for the front program's plug-in API (not the real thing): a delivery order.
using System;

namespace Brarovo.Front.Api.Data.Orders
{
    public partial interface IDeliveryOrder : IOrder
    {
        bool FixedRestrictions { get; }
        IOrderType OrderType { get; }
        double? Latitude { get; }
        double? Longitude { get; }
        IAddress Address { get; }
        bool IsAsap { get; }
        DateTime ExpectedDeliverTime { get; }
        string OriginName { get; }
    }
}
