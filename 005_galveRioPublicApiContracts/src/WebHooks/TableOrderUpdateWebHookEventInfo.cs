using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.TableOrders.Response;

namespace galveRio.PublicApi.Contracts.WebHooks
{
	/// <summary>
	///     Вебхук об изменении статуса заказа в зале
	/// </summary>
	[DataContract]
	public class TableOrderUpdateWebHookEventInfo : WebHookEventInfo<TableOrderInfo>
	{
		/// <inheritdoc />
		public TableOrderUpdateWebHookEventInfo(WebHookEventType eventType, Guid correlationId, Guid organizationId,
			TableOrderInfo eventInfo) : base(eventType, correlationId, organizationId, eventInfo)
		{
		}
	}
}
