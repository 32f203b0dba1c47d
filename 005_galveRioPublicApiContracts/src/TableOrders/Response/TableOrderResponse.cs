using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.TableOrders.Response
{
	/// <summary>
	/// Single-order response; the order info is required, while a failed creation is described
	/// inside it by CreationStatus.
	/// </summary>
	[DataContract]
	public class TableOrderResponse : IWithCorrelationId
	{
		/// <summary>
		///     Создает экземпляр класса
		/// </summary>
		/// <param name="correlationId">Номер запроса</param>
		/// <param name="orderInfo">Информация о заказе</param>
		public TableOrderResponse(Guid correlationId, TableOrderInfo orderInfo)
		{
			CorrelationId = correlationId;
			// Null info throws, so OrderInfo is always set.
			OrderInfo = orderInfo ?? throw new ArgumentNullException(nameof(orderInfo));
		}

		/// <summary>
		///     ID запроса
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }

		/// <summary>
		///     Информация о заказе
		/// </summary>
		[DataMember(IsRequired = true)]
		public TableOrderInfo OrderInfo { get; }
	}
}
