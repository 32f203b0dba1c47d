using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Deliveries.Response.Order;

namespace galveRio.PublicApi.Contracts.WebHooks
{
	/// <summary>
	///     Вебхук об изменении статуса заказа на доставку
	/// </summary>
	[DataContract]
	public class DeliveryOrderUpdateWebHookEventInfo : WebHookEventInfo<OrderInfo>
	{
		/// <inheritdoc />
		public DeliveryOrderUpdateWebHookEventInfo(WebHookEventType eventType, Guid correlationId, Guid organizationId,
			OrderInfo eventInfo) : base(eventType, correlationId, organizationId, eventInfo)
		{
		}
	}
}
