/*
 * Subscription to events of one entity type, taken from any enum, paired with the interval at
 * which those events are sent; both fields are required when serialized.
 */
using System;
using System.Runtime.Serialization;
using galveRio.TransportService.Contracts.SyncSystem;

namespace galveRio.TransportService.Contracts.SyncSystem
{
	[DataContract]
	public class EventSubscription<TEntityType> where TEntityType : Enum
	{
		public EventSubscription(TEntityType eventEntityType, TimeSpan eventSendInterval)
		{
			EventEntityType = eventEntityType;
			EventSendInterval = eventSendInterval;
		}

		[DataMember(IsRequired = true)]
		public TEntityType EventEntityType { get; }

		[DataMember(IsRequired = true)]
		public TimeSpan EventSendInterval { get; }
	}
}
