// Stand-in for the front program's plug-in API (not the real thing): the front's delivery settings in the in-memory front.
using System;
using Brarovo.Front.Api.Data.Organization;

namespace Brarovo.Front.Api.InMemory
{
    public partial class FrontDeliverySettings : IFrontDeliverySettings
    {
        public FrontDeliverySettings(TimeSpan? courierDeliveryDuration, TimeSpan? selfServiceDeliveryDuration)
        {
            CourierDeliveryDuration = courierDeliveryDuration;
            SelfServiceDeliveryDuration = selfServiceDeliveryDuration;
        }

        public TimeSpan? CourierDeliveryDuration { get; }
        public TimeSpan? SelfServiceDeliveryDuration { get; }
    }
}
