using System;
using galveRio.PublicApi.Contracts.Common;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Request
{
	/// <summary>
	///     Запрос на изменение курьера заказа
	/// </summary>
	[DataContract]
	public class UpdateOrderCourierRequest : IByOrganization
	{
		/// <summary>
		/// Assigns a courier by employee id; all three ids are required members and are not checked
		/// against Guid.Empty.
		/// </summary>
		public UpdateOrderCourierRequest(Guid organizationId, Guid orderId, Guid employeeId)
		{
			OrganizationId = organizationId;
			OrderId = orderId;
			EmployeeId = employeeId;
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
		///     Идентификатор курьера
		///     <para>Обязательный параметр</para>
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid EmployeeId { get; }
	}
}
