using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.UpdateOrder
{
	/// <summary>
	///     Платежная позиция для изменения
	/// </summary>
	[DataContract]
	public class OrderPaymentItem
	{
		/// <summary>
		/// All three members are required. Sum is not checked for sign or zero.
		/// </summary>
		public OrderPaymentItem(decimal sum, Guid paymentTypeId, bool isProcessedExternally)
		{
			Sum = sum;
			PaymentTypeId = paymentTypeId;
			// Must be true when the payment type is processed externally; the constructor cannot
			// check this because it sees only the type id.
			IsProcessedExternally = isProcessedExternally;
		}

		/// <summary>
		///     Сумма платежа
		///     <para>Обязательный параметр</para>
		/// </summary>
		[DataMember(IsRequired = true)]
		public decimal Sum { get; }

		/// <summary>
		///     Тип платежа
		///     <para>Обязательный параметр</para>
		///     <para>Как правильно получить - передай пустой guid в метод PaymentTypes</para>
		///     <para>В ответе получите список всех доступных платежей</para>
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid PaymentTypeId { get; }

		/// <summary>
		///     Платеж обработан вручную (если например был внешний эквайринг)
		///     <para>Обязательно выставить, если PaymentType.PaymentProcessingType == External</para>
		/// </summary>
		[DataMember(IsRequired = true)]
		public bool IsProcessedExternally { get; }
	}
}
