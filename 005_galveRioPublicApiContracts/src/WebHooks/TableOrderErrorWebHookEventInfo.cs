using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.TableOrders.Response;

namespace galveRio.PublicApi.Contracts.WebHooks
{
	/// <summary>
	///     Вебхук об ошибке при обработке заказа в зале
	/// </summary>
	[DataContract]
	public class TableOrderErrorWebHookEventInfo : WebHookEventInfo<TableOrderInfo>
	{
		/// <inheritdoc />
		public TableOrderErrorWebHookEventInfo(WebHookEventType eventType, Guid correlationId, Guid organizationId,
			TableOrderInfo eventInfo) : base(eventType, correlationId, organizationId, eventInfo)
		{
		}
	}
}
