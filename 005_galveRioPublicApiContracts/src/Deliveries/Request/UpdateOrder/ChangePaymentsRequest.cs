using System;
using galveRio.PublicApi.Contracts.Common;
using galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.UpdateOrder
{
	/// <summary>
	///     Запрос на изменение платежей в заказе
	///     <remarks> По факту это PUT запрос, который затирает существующие оплаты и ставит новые</remarks>
	/// </summary>
	[DataContract]
	public class ChangePaymentsRequest : IByOrganization
	{
		/// <summary>
		/// Payments replace the existing ones wholesale, so the array must list every payment to
		/// keep. It must not be null, but tips may be.
		/// </summary>
		public ChangePaymentsRequest(Guid organizationId, Guid orderId, Payment[] payments, TipsPayment[] tips)
		{
			OrganizationId = organizationId;
			OrderId = orderId;
			// An empty array passes this check and would leave the order with no payments.
			Payments = payments ?? throw new ArgumentNullException(nameof(payments));
			Tips = tips;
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
		[DataMember(IsRequired = true)]
		public Payment[] Payments { get; }

		/// <summary>
		///     Список чаевых
		/// </summary>
		[DataMember(IsRequired = false)]
		public TipsPayment[] Tips { get; }
	}
}
