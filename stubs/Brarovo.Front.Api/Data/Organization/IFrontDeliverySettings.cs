// Stand-in for the front program's plug-in API (not the real thing): the front's delivery settings.
using System;

namespace Brarovo.Front.Api.Data.Organization
{
    public partial interface IFrontDeliverySettings
    {
        TimeSpan? CourierDeliveryDuration { get; }
        TimeSpan? SelfServiceDeliveryDuration { get; }
    }
}
