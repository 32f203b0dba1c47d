using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Deliveries.Request
{
	/// <summary>
	///     Запрос на установку/снятие проблемы заказу
	/// </summary>
	[DataContract]
	public sealed class UpdateOrderProblemRequest : IByOrganization
	{
		/// <summary>
		/// problem is passed through unchecked; the StringLength(1000) limit on Problem is enforced
		/// only by a caller that runs annotation validation.
		/// </summary>
		public UpdateOrderProblemRequest(Guid organizationId, Guid orderId, bool hasProblem, string problem)
		{
			OrganizationId = organizationId;
			OrderId = orderId;
			HasProblem = hasProblem;
			// When hasProblem is false, the remarks allow any text here, null included.
			Problem = problem;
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
		///     Наличие проблемы в заказе
		///     <para>Обязательный параметр</para>
		/// </summary>
		[DataMember(IsRequired = true)]
		public bool HasProblem { get; }

		/// <summary>
		///     Описание проблемы в заказе (если HasProblem=false, то можно не передавать данное значение или передать любое)
		///     <para>Обязательный параметр</para>
		/// </summary>
		[DataMember(IsRequired = true)]
		[StringLength(1000)]
		public string Problem { get; }
	}
}
