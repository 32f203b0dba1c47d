using System;
using galveRio.Common.Contracts;
using galveRio.PublicApi.Contracts.Common;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.UpdateOrder
{
	/// <summary>
	///     Запрос на изменение типа заказа
	/// </summary>
	[DataContract]
	[KnownDerivedType(typeof(ChangeServiceTypeDeliveryByCourier), "DeliveryByCourier", "newServiceType")]
	[KnownDerivedType(typeof(ChangeServiceTypeDeliveryByClient), "DeliveryByClient", "newServiceType")]
	public abstract class ChangeServiceTypeRequest : IByOrganization
	{
		/// <summary>
		/// Abstract base; the KnownDerivedType attributes map the values DeliveryByCourier and
		/// DeliveryByClient of newServiceType to the subtypes. A new subtype needs its own
		/// attribute entry.
		/// </summary>
		public ChangeServiceTypeRequest(Guid organizationId, Guid orderId)
		{
			OrganizationId = organizationId;
			OrderId = orderId;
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
	}
}
