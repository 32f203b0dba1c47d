using System;
using galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.UpdateOrder
{
	/// <summary>
	///     Запрос на изменение типа доставки заказа на Доставку курьером
	/// </summary>
	[DataContract]
	public class ChangeServiceTypeDeliveryByCourier : ChangeServiceTypeRequest
	{
		/// <summary>
		/// Switching to courier delivery requires a delivery point, so null throws after the base
		/// has already stored the ids.
		/// </summary>
		public ChangeServiceTypeDeliveryByCourier(Guid organizationId, Guid orderId,
			DeliveryPoint deliveryPoint) : base(organizationId, orderId)
		{
			DeliveryPoint = deliveryPoint ?? throw new ArgumentNullException(nameof(deliveryPoint));
		}

		/// <summary>
		///     Новая точка доставки
		///     <para>Обязательный параметр</para>
		/// </summary>
		[DataMember(IsRequired = true)]
		public DeliveryPoint DeliveryPoint { get; }
	}
}
