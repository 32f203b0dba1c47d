using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.StopLists;

namespace galveRio.PublicApi.Contracts.WebHooks
{
	/// <summary>
	///     Вебхук об изменении стоп-листа на сервере
	/// </summary>
	[DataContract]
	public class StopListUpdateWebHookEventInfo : WebHookEventInfo<WebHookOnStopListChangeData>
	{
		/// <inheritdoc />
		public StopListUpdateWebHookEventInfo(WebHookEventType eventType, Guid correlationId, Guid organizationId,
			WebHookOnStopListChangeData eventInfo) : base(eventType, correlationId, organizationId,
			eventInfo)
		{
		}
	}
}
