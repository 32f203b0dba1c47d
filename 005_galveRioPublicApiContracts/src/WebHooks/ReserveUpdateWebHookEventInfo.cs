using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Reserves;

namespace galveRio.PublicApi.Contracts.WebHooks
{
	/// <summary>
	///     Вебхук об изменении статуса резерва
	/// </summary>
	[DataContract]
	public class ReserveUpdateWebHookEventInfo : WebHookEventInfo<ReserveInfo>
	{
		/// <inheritdoc />
		public ReserveUpdateWebHookEventInfo(WebHookEventType eventType, Guid correlationId, Guid organizationId,
			ReserveInfo eventInfo) : base(eventType, correlationId, organizationId, eventInfo)
		{
		}
	}
}
