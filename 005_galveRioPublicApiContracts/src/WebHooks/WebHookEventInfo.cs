using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.WebHooks
{
	/// <summary>
	///     Нотификация вебхуков
	/// </summary>
	[DataContract]
	public class WebHookEventInfo<T> where T : class
	{
		/// <summary>
		/// Base for every webhook payload; derived event classes only forward their arguments here.
		/// </summary>
		public WebHookEventInfo(WebHookEventType eventType, Guid correlationId, Guid organizationId, T eventInfo)
		{
			EventType = eventType;
			// The event time is taken at construction in UTC, not from the caller, so it marks
			// when this object was built.
			EventTime = DateTime.UtcNow;
			OrganizationId = organizationId;
			CorrelationId = correlationId;
			// A notification without a payload is rejected, so EventInfo is never null after
			// construction.
			EventInfo = eventInfo ?? throw new ArgumentNullException(nameof(eventInfo));
		}

		/// <summary>
		///     Тип вебхука.
		/// </summary>
		[DataMember]
		public WebHookEventType EventType { get; }

		/// <summary>
		///     Дата и время в UTC, когда произошло событие.
		/// </summary>
		[DataMember]
		public DateTime EventTime { get; }

		/// <summary>
		///     ID организации.
		/// </summary>
		[DataMember]
		public Guid OrganizationId { get; }

		/// <summary>
		///     ID запроса.
		/// </summary>
		[DataMember]
		public Guid CorrelationId { get; }

		/// <summary>
		///     Информация о событии.
		/// </summary>
		[DataMember]
		public T EventInfo { get; }
	}
}
