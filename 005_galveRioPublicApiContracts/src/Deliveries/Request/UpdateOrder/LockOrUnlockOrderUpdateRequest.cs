using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.UpdateOrder
{
	/// <summary>
	///     Запрос на блокировку/разблокировку заказа на обновление
	/// </summary>
	[DataContract]
	public class LockOrUnlockOrderUpdateRequest : IByOrganization
	{
		/// <summary>
		/// One request shape serves both locking and unlocking; the operation is not carried in the
		/// request.
		/// </summary>
		public LockOrUnlockOrderUpdateRequest(Guid organizationId, Guid orderId, Guid employeeId)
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
		///     Идентификатор заказа
		///     <para>Обязательный параметр</para>
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid OrderId { get; }

		/// <summary>
		///     Идентификатор сотрудника, выполняющего блокировку/разблокировку
		///     <para>Обязательный параметр</para>
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid EmployeeId { get; }
	}
}
