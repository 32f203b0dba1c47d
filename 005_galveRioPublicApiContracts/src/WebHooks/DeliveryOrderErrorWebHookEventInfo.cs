using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Deliveries.Response.Order;

namespace galveRio.PublicApi.Contracts.WebHooks
{
	/// <summary>
	///     Вебхук об ошибке при обработке заказа на доставку
	/// </summary>
	[DataContract]
	public class DeliveryOrderErrorWebHookEventInfo : WebHookEventInfo<OrderInfo>
	{
		/// <inheritdoc />
		public DeliveryOrderErrorWebHookEventInfo(WebHookEventType eventType, Guid correlationId, Guid organizationId,
			OrderInfo eventInfo) : base(eventType, correlationId, organizationId, eventInfo)
		{
		}
	}
}
