using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Reserves;

namespace galveRio.PublicApi.Contracts.WebHooks
{
	/// <summary>
	///     Вебхук об ошибке при обработке резерва стола/банкетного зала
	/// </summary>
	[DataContract]
	public class ReserveErrorWebHookEventInfo : WebHookEventInfo<ReserveInfo>
	{
		/// <inheritdoc />
		public ReserveErrorWebHookEventInfo(WebHookEventType eventType, Guid correlationId, Guid organizationId,
			ReserveInfo eventInfo) : base(eventType, correlationId, organizationId, eventInfo)
		{
		}
	}
}
