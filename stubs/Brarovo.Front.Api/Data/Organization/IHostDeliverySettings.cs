// Stand-in for the front program's plug-in API (not the real thing): the host's delivery settings.
using System;

namespace Brarovo.Front.Api.Data.Organization
{
    public partial interface IHostDeliverySettings
    {
        TimeSpan DefaultDeliveryDuration { get; }
        TimeSpan DefaultSelfServiceDeliveryDuration { get; }
    }
}
