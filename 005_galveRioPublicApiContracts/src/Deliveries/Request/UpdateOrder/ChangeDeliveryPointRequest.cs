using System;
using galveRio.PublicApi.Contracts.Common;
using galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.UpdateOrder
{
	/// <summary>
	///     Запрос на смену точки доставки заказа
	/// </summary>
	[DataContract]
	public class ChangeDeliveryPointRequest : IByOrganization
	{
		/// <summary>
		/// Only a null delivery point is rejected; its contents are not validated here.
		/// </summary>
		public ChangeDeliveryPointRequest(Guid organizationId, Guid orderId, DeliveryPoint newDeliveryPoint)
		{
			OrganizationId = organizationId;
			OrderId = orderId;
			NewDeliveryPoint = newDeliveryPoint ?? throw new ArgumentNullException(nameof(newDeliveryPoint));
		}

		/// <summary>
		///     Идентификатор организации, в контексте которой идет работа
		///     <para>Обязательный параметр</para>
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; }

		/// <summary>
		///     Идентификатор заказа доствки
		///     <para>Обязательный параметр</para>
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid OrderId { get; }

		/// <summary>
		///     Новая точка доставки
		///     <para>Обязательный параметр</para>
		/// </summary>
		[DataMember(IsRequired = true)]
		public DeliveryPoint NewDeliveryPoint { get; }
	}
}
