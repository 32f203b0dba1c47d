using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.TableOrders.Response
{
	/// <summary>
	///     Результат создания заказа
	/// </summary>
	[DataContract]
	public class TableOrdersResponse : IWithCorrelationId
	{
		/// <summary>
		///     Создание экземпляра класса
		/// </summary>
		/// <param name="correlationId">Номер запроса</param>
		/// <param name="orders">Список заказов</param>
		public TableOrdersResponse(Guid correlationId, TableOrderInfo[] orders)
		{
			// An empty array is valid and means no orders matched; null throws.
			CorrelationId = correlationId;
			// Each entry keeps its own creation status, so some entries can be errors.
			Orders = orders ?? throw new ArgumentNullException(nameof(orders));
		}

		/// <summary>
		///     ID запроса
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }

		/// <summary>
		///     Список заказов
		/// </summary>
		[DataMember(IsRequired = true)]
		public TableOrderInfo[] Orders { get; }
	}
}
