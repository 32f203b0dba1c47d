/*
 * Pairs an entity kind with the interval between event sends. Both values are set only in the
 * constructor, and both data-contract members are marked required.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.TransportService.Contracts
{
    [DataContract]
    public class EventSubscription
    {
        public EventSubscription(EventEntityType eventEntityType, TimeSpan eventSendInterval)
        {
            this.EventEntityType = eventEntityType;
            this.EventSendInterval = eventSendInterval;
        }

        [DataMember(IsRequired = true)]
        public EventEntityType EventEntityType { get; }

        [DataMember(IsRequired = true)]
        public TimeSpan EventSendInterval { get; }
    }
}
