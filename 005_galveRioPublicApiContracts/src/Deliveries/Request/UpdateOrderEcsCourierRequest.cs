using System;
using galveRio.PublicApi.Contracts.Common;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.Deliveries.Request
{
	/// <summary>
	/// Запрос на изменение деателей о курьере внешней логистики
	/// </summary>
	[DataContract]
	public sealed class UpdateOrderEcsCourierRequest : IByOrganization
	{
		/// <summary>
		/// Only the organization and order ids are required; the courier name, phone and comment
		/// may each be null.
		/// </summary>
		public UpdateOrderEcsCourierRequest(Guid organizationId, Guid orderId,
			[CanBeNull] string courierName,
			[CanBeNull] string courierPhone,
			[CanBeNull] string courierComment, decimal price)
		{
			OrganizationId = organizationId;
			OrderId = orderId;
			CourierName = courierName;
			CourierPhone = courierPhone;
			CourierComment = courierComment;
			// Price is a non-nullable decimal, so 0 is sent when no price is meant and cannot be
			// told apart from an explicit zero.
			Price = price;
		}

		/// <summary>
		///     Идентификатор организации, в контексте которой идет работа
		///     <para>Обязательный параметр</para>
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; }

		/// <summary>
		///     Идентификатор одного из заказов, (если есть составной заказ)
		///     <para>Обязательный параметр</para>
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid OrderId { get; }

		/// <summary>
		/// Имя курьера
		/// </summary>
		[DataMember(IsRequired = false)]
		[CanBeNull]
		public string CourierName { get; }

		/// <summary>
		/// Телефон курьера
		/// </summary>
		[DataMember(IsRequired = false)]
		[CanBeNull]
		public string CourierPhone { get; }

		/// <summary>
		/// Комментарий для курьера
		/// </summary>
		[DataMember(IsRequired = false)]
		[CanBeNull]
		public string CourierComment { get; }

		/// <summary>
		/// Стоимость
		/// </summary>
		[DataMember(IsRequired = false)]
		public decimal Price { get; }
	}
}
