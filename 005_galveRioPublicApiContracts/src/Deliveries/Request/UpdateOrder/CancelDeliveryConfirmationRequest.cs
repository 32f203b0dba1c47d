using System;
using galveRio.PublicApi.Contracts.Common;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.UpdateOrder
{
	/// <summary>
	///     Запрос на отмену подтверждения доставки
	/// </summary>
	[DataContract]
	public class CancelDeliveryConfirmationRequest : IByOrganization
	{
		/// <summary>
		/// Carries only the two required ids; nothing is validated.
		/// </summary>
		public CancelDeliveryConfirmationRequest(Guid organizationId, Guid orderId)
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
