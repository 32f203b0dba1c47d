/*
 * Identifies the running service instance by id and name for stamping log events.
 */
using System;

namespace galveRio.Service
{
    public class InstanceInfo
    {
        public InstanceInfo(Guid instanceId, string serviceName)
        {
            InstanceId = instanceId;
            ServiceName = serviceName;
        }

        public Guid InstanceId { get; }
        public string ServiceName { get; }
    }
}
