using System;
using galveRio.PublicApi.Contracts.Common;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Request
{
	/// <summary>
	///     Запрос на печать чека доставки
	/// </summary>
	[DataContract]
	public class PrintDeliveryBillRequest : IByOrganization
	{
		/// <summary>
		/// Both identifiers are plain Guids and are passed through unchecked, so Guid.Empty is
		/// accepted here.
		/// </summary>
		public PrintDeliveryBillRequest(Guid organizationId, Guid orderId)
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
		///     Идентификатор заказа доставки
		///     <para>Обязательный параметр</para>
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid OrderId { get; }
	}
}
