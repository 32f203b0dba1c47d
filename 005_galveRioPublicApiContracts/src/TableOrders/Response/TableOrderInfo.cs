using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Deliveries.Response.Order;
using galveRio.PublicApi.Contracts.Errors;

namespace galveRio.PublicApi.Contracts.TableOrders.Response
{
	/// <summary>
	///     Общая информация о заказе
	/// </summary>
	[DataContract]
	public class TableOrderInfo
	{
		/// <summary>
		///     Создает экземпляр класса
		/// </summary>
		/// <param name="id">Внутренний идентификатор заказа в braratro</param>
		/// <param name="posId">Идентификатор заказа, переданный клиентом</param>
		/// <param name="externalNumber">Внешний номер заказа</param>
		/// <param name="organizationId">Идентификатор организации, куда отправлялся заказ</param>
		/// <param name="timestamp">Информация о заказе</param>
		/// <param name="creationStatus">Причина игнорирования заказа</param>
		/// <param name="errorInfo">Причина ошибки</param>
		/// <param name="order">Информация о заказе</param>
		public TableOrderInfo(Guid id, Guid? posId, string externalNumber, Guid organizationId, long timestamp,
			CreationStatus creationStatus, ErrorInfo errorInfo = null, TableOrder order = null)
		{
			// Error results must carry ErrorInfo, and Success results must carry the order. Any
			// other status may have neither.
			if (creationStatus == CreationStatus.Error && errorInfo == null)
				throw new ArgumentNullException(nameof(errorInfo), "ErrorInfo is required when CreationStatus = Error");
			// These checks run before any assignment, so an invalid combination produces no
			// object.
			if (creationStatus == CreationStatus.Success && order == null)
				throw new ArgumentNullException(nameof(order), "Order is required when CreationStatus = Success");
			Id = id;
			PosId = posId;
			ExternalNumber = externalNumber;
			OrganizationId = organizationId;
			// Timestamp is stored as a raw long from the server, and no unit is set here.
			Timestamp = timestamp;
			CreationStatus = creationStatus;
			ErrorInfo = errorInfo;
			Order = order;
		}
		
		/// <summary>
		///     Внутренний идентификатор заказа в обработчике
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		/// <summary>
		///     Идентификатор заказа, переданный клиентом
		/// </summary>
		[DataMember(IsRequired = false)]
		public Guid? PosId { get; }

		/// <summary>
		///     Внешний номер
		/// </summary>
		[DataMember(IsRequired = false)]
		public string ExternalNumber { get; }

		/// <summary>
		///     Идентификатор организации, куда отправлялся заказ
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; }

		/// <summary>
		///     Timestamp с сервера
		/// </summary>
		[DataMember(IsRequired = true)]
		public long Timestamp { get; }

		/// <summary>
		///     Причина игнорирования заказа
		/// </summary>
		[DataMember(IsRequired = true)]
		public CreationStatus CreationStatus { get; }

		/// <summary>
		///     Причина ошибки
		/// </summary>
		[DataMember(IsRequired = false)]
		public ErrorInfo ErrorInfo { get; }

		/// <summary>
		///     Информация о заказе
		/// </summary>
		[DataMember(IsRequired = false)]
		public TableOrder Order { get; }
	}
}
