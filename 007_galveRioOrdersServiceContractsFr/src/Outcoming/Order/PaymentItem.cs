using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using galveRio.OrdersService.Contracts.Front.Common;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	/// Тип оплаты
	/// </summary>
	[DataContract]
	public class PaymentItem
	{
		/// <summary>
		/// Создаёт экземпляр класса <see cref="PaymentItem"/>
		/// </summary>
		/// <param name="paymentType"><see cref="PaymentType"/></param>
		/// <param name="sum">Сумма</param>
		/// <param name="isPreliminary">Является ли оплата предварительной (необходимо забить заказ, провести авторизацию, закрыть блюда, распечатать счёт, закрыть заказ)</param>
		/// <param name="isPrepay">Является ли оплата предоплатой (закрыть блюда, распечатать счёт, закрыть заказ)</param>
		/// <param name="isExternal">Являяется ли оплата внешней (закрыть блюда, распечатать чек, закрыть заказ)</param>
		/// <param name="isProcessedExternally"><see cref="PaymentItem.IsProcessedExternally"/></param>
		/// <param name="paymentAdditionalData">Дополнительная информация о платеже</param>
		/// <param name="isFiscalizedExternally">Производилась ли печать чека через внешний фискальный накопитель</param>
		/// <exception cref="ArgumentNullException">если <paramref name="paymentType"/> равен null</exception>
		public PaymentItem([NotNull] PaymentType paymentType, decimal sum, bool isPreliminary, bool isPrepay,
			bool isExternal, bool isProcessedExternally, [CanBeNull] PaymentAdditionalData paymentAdditionalData = null,
			bool isFiscalizedExternally = false)
		{
			// PaymentType is required on the wire, so null is rejected; the four flags are stored
			// as given with no check that they are consistent with each other.
			PaymentType = paymentType ?? throw new ArgumentNullException(nameof(paymentType));
			Sum = sum;
			IsPreliminary = isPreliminary;
			IsPrepay = isPrepay;
			IsExternal = isExternal;
			// IsProcessedExternally is separate from IsExternal: it records whether payment went
			// through an external payment system.
			IsProcessedExternally = isProcessedExternally;
			PaymentAdditionalData = paymentAdditionalData;
			IsFiscalizedExternally = isFiscalizedExternally;
		}

		/// <summary>
		/// <see cref="PaymentType"/>
		/// </summary>
		[DataMember(IsRequired = true), NotNull]
		public PaymentType PaymentType { get; }

		/// <summary>
		/// Сумма
		/// </summary>
		[DataMember(IsRequired = true)]
		public decimal Sum { get; }

		/// <summary>
		/// Является ли оплата предварительной (необходимо забить заказ, провести авторизацию, закрыть блюда, распечатать счёт, закрыть заказ)
		/// </summary>
		[DataMember(IsRequired = true)]
		public bool IsPreliminary { get; }

		/// <summary>
		/// Является ли оплата предоплатой (закрыть блюда, распечатать счёт, закрыть заказ)
		/// </summary>
		[DataMember(IsRequired = true)]
		public bool IsPrepay { get; }

		/// <summary>
		/// Являяется ли оплата внешней (закрыть блюда, распечатать чек, закрыть заказ)
		/// </summary>
		[DataMember(IsRequired = true)]
		public bool IsExternal { get; }

		/// <summary>
		/// Проводилась ли оплата во внешней системе оплаты
		/// </summary>
		[DataMember(IsRequired = true)]
		public bool IsProcessedExternally { get; }

		/// <summary>
		/// Дополнительная информация о платеже
		/// </summary>
		[DataMember(IsRequired = false), CanBeNull]
		public PaymentAdditionalData PaymentAdditionalData { get; }

		/// <summary>
		/// Производилась ли печать чека через внешний фискальный накопитель
		/// </summary>
		[DataMember(IsRequired = false)]
		public bool IsFiscalizedExternally { get; }
	}
}
