using System;
using galveRio.PublicApi.Contracts.Common;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.UpdateOrder
{
	/// <summary>
	///     Запрос на обоновление заказа доставки
	/// </summary>
	[DataContract]
	public class CheckFullOrderUpdateRequest : IByOrganization
	{
		/// <summary>
		/// updateId refers to a previously submitted full update, not to an order id.
		/// </summary>
		public CheckFullOrderUpdateRequest(Guid organizationId, Guid updateId)
		{
			OrganizationId = organizationId;
			UpdateId = updateId;
		}

		/// <summary>
		///     Идентификатор организации, в контексте которой идет работа
		///     <para>Обязательный параметр</para>
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; }

		/// <summary>
		///     Идентификатор обновления
		///     <para>Обязательный параметр</para>
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid UpdateId { get; }
	}
}
