using System;
using galveRio.PublicApi.Contracts.Common;
using galveRio.PublicApi.Contracts.Deliveries.Common;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Request
{
	/// <summary>
	///     Запрос на обновление статуса доставки заказа
	/// </summary>
	[DataContract]
	public class UpdateDeliveryStatusRequest : IByOrganization
	{
		/// <summary>
		/// deliveryDate is optional; the property remarks tie it to the transition to the delivered
		/// status. The constructor does not enforce that pairing.
		/// </summary>
		public UpdateDeliveryStatusRequest(Guid organizationId, Guid orderId,
			DeliveryStatusForUpdate deliveryStatus, DateTime? deliveryDate)
		{
			OrganizationId = organizationId;
			OrderId = orderId;
			// DeliveryStatusForUpdate is a separate type from DeliveryStatus, so only the statuses
			// it defines can be requested here.
			DeliveryStatus = deliveryStatus;
			DeliveryDate = deliveryDate;
		}

		/// <summary>
		///     Идентификатор организации, в контексте которой идет работа
		///     <para>Обязательный параметр</para>
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; }

		/// <summary>
		///     Идентификатор заказа доставки
		///     <para>Обязательный параметр</para>
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid OrderId { get; }

		/// <summary>
		///     Новый статус доставки заказа, возможные значения: Unconfirmed, WaitCooking, ReadyForCooking, Cooking, CookingCompleted,
		///     OnWay, Delivered, Closed и Cancelled
		///     <para>Обязательный параметр</para>
		/// </summary>
		[DataMember(IsRequired = true)]
		public DeliveryStatusForUpdate DeliveryStatus { get; }

		/// <summary>
		///     Дата заказа указана только после перехода в статус Доставлен
		/// </summary>
		[DataMember(IsRequired = false)]
		public DateTime? DeliveryDate { get; }
	}
}
