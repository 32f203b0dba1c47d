// Stand-in for the front program's plug-in API (not the real thing): a delivery order of the in-memory front.
using System;
using Brarovo.Front.Api.Data.Orders;

namespace Brarovo.Front.Api.InMemory
{
    public partial class DeliveryOrder : Order, IDeliveryOrder
    {
        public DeliveryOrder(params IOrderRootItem[] items) : base(items)
        {
        }

        public bool FixedRestrictions { get; set; }
        public IOrderType OrderType { get; set; }
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
        public IAddress Address { get; set; }
        public bool IsAsap { get; set; }
        public DateTime ExpectedDeliverTime { get; set; }
        public string OriginName { get; set; }
    }
}
