/*
 * Creates EventLogger instances stamped with this instance's service name and id and a shared
 * structured log. Callers pick an overload: one names area and event explicitly, the others use
 * the area given at construction, one of them with a duration callback.
 */
using System;
using System.Collections.Generic;
using galveRio.Common.Contracts;
using galveRio.Logging;
using galveRio.Logging.Events;

namespace galveRio.Service
{
    public class EventLoggerFactory : IEventLoggerFactory
    {
        private readonly IStructuredLog structedLog;
        private readonly InstanceInfo instanceInfo;
        private readonly string defaultArea;

        public EventLoggerFactory(IStructuredLog structedLog, InstanceInfo instanceInfo, string defaultArea)
        {
            this.structedLog = structedLog;
            this.instanceInfo = instanceInfo;
            this.defaultArea = defaultArea;
        }

        /// <summary>
        /// RequestResponseLoggingMiddleware calls this one, with the request path as the event
        /// name.
        /// </summary>
        public EventLogger Create(string area, string eventName, string requestHost, Guid correlationId, IDictionary<string, string> headers = null)
        {
            return new EventLogger(structedLog, instanceInfo.ServiceName, instanceInfo.InstanceId, area, eventName, requestHost, correlationId, headers);
        }

        public EventLogger Create(string requestHost, Guid correlationId, IDictionary<string, string> headers = null)
        {
            return new EventLogger(structedLog, instanceInfo.ServiceName, instanceInfo.InstanceId, defaultArea, requestHost, correlationId, headers);
        }

        /// <summary>
        /// onDuration is passed by name to the EventLogger constructor, leaving headers out.
        /// </summary>
        public EventLogger Create(string requestHost, Guid correlationId, Action<long> onDuration)
        {
            return new EventLogger(structedLog, instanceInfo.ServiceName, instanceInfo.InstanceId, defaultArea, requestHost, correlationId, onDuration: onDuration);
        }
    }
}
