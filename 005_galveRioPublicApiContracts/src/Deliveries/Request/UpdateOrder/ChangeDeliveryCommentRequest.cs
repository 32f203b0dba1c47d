using System;
using galveRio.PublicApi.Contracts.Common;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.UpdateOrder
{
	/// <summary>
	///     Запрос на изменение комментария заказа
	/// </summary>
	[DataContract]
	public class ChangeDeliveryCommentRequest : IByOrganization
	{
		/// <summary>
		/// A null comment throws; an empty string is accepted as the new comment.
		/// </summary>
		public ChangeDeliveryCommentRequest(Guid organizationId, Guid orderId, string comment)
		{
			OrganizationId = organizationId;
			OrderId = orderId;
			// ArgumentNullException here is a programming error, not the BadRequest ApiException
			// used by the search requests.
			Comment = comment ?? throw new ArgumentNullException(nameof(comment));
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
		///     Новый комментарий
		///     <para>Обязательный параметр</para>
		/// </summary>
		[DataMember(IsRequired = true)]
		public string Comment { get; }
	}
}
