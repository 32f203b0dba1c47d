// Stand-in for the front program's plug-in API (not the real thing): the host's delivery settings in the in-memory front.
using System;
using Brarovo.Front.Api.Data.Organization;

namespace Brarovo.Front.Api.InMemory
{
    public partial class HostDeliverySettings : IHostDeliverySettings
    {
        public HostDeliverySettings(TimeSpan defaultDeliveryDuration, TimeSpan defaultSelfServiceDeliveryDuration)
        {
            DefaultDeliveryDuration = defaultDeliveryDuration;
            DefaultSelfServiceDeliveryDuration = defaultSelfServiceDeliveryDuration;
        }

        public TimeSpan DefaultDeliveryDuration { get; }
        public TimeSpan DefaultSelfServiceDeliveryDuration { get; }
    }
}
