using System;
using galveRio.PublicApi.Contracts.Common;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Deliveries.Request.UpdateOrder;

namespace galveRio.PublicApi.Contracts.Deliveries.Request
{
    /// <summary>
    ///     Запрос на изменение платежей в заказе
    /// </summary>
	[Obsolete("Deprecated, use ChangePayments method instead of UpdateOrderPayments.")]
	[DataContract]
	public class UpdateOrderPaymentsRequest : IByOrganization
	{
		/// <summary>
		/// The type is marked Obsolete; ChangePaymentsRequest carries payments in its place.
		/// </summary>
		public UpdateOrderPaymentsRequest(Guid organizationId, Guid orderId,
			OrderPaymentItem[] paymentItems)
		{
			OrganizationId = organizationId;
			OrderId = orderId;
			// A null list throws, yet an empty array is accepted, even though the member is marked
			// IsRequired = false.
			PaymentItems = paymentItems ?? throw new ArgumentNullException(nameof(paymentItems));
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
		///     Список платежей (В КАЖДОМ ИЗ ПЛАТЕЖЕЙ НУЖНО ВЫЗЫВАТЬ CallCenterPaymentTypeProcessed (даже если наличные))
		/// </summary>
		[DataMember(IsRequired = false)]
		public OrderPaymentItem[] PaymentItems { get; }
	}
}
