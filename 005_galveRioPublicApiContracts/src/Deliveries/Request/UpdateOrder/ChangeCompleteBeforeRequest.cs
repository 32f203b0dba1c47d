using System;
using galveRio.PublicApi.Contracts.Common;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.UpdateOrder
{
	/// <summary>
	///     Запрос на обнвление времени доставки заказа
	/// </summary>
	[DataContract]
	public class ChangeCompleteBeforeRequest : IByOrganization
	{
		/// <summary>
		/// Sets the new deadline for the order. The time is passed through with no check that it
		/// lies in the future.
		/// </summary>
		public ChangeCompleteBeforeRequest(Guid organizationId, Guid orderId, DateTime newCompleteBefore)
		{
			OrganizationId = organizationId;
			OrderId = orderId;
			NewCompleteBefore = newCompleteBefore;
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
		///     Новое время доставки
		///     <para>Обязательный параметр</para>
		/// </summary>
		[DataMember(IsRequired = true)]
		public DateTime NewCompleteBefore { get; }
	}
}
