using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Common;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	///     Типы чаевых
	/// </summary>
	[DataContract]
	public sealed class TipsPaymentItem : PaymentItem
	{
		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="paymentType">PaymentType</param>
		/// <param name="sum">Sum</param>
		/// <param name="isPreliminary">IsPreliminary</param>
		/// <param name="isPrepay">IsPrepay</param>
		/// <param name="isExternal">IsExternal</param>
		/// <param name="isProcessedExternally">IsProcessedExternally</param>
		/// <param name="paymentAdditionalData">PaymentAdditionalData</param>
		/// <param name="isFiscalizedExternally">IsFiscalizedExternally</param>
		/// <param name="tipsType">TipsType</param>
		public TipsPaymentItem(PaymentType paymentType, decimal sum, bool isPreliminary, bool isPrepay,
			bool isExternal, bool isProcessedExternally, PaymentAdditionalData paymentAdditionalData,
			bool isFiscalizedExternally, TipsType tipsType)
			: base(paymentType, sum, isPreliminary, isPrepay, isExternal, isProcessedExternally, paymentAdditionalData,
				isFiscalizedExternally)
		{
			// Tips must name their type; every other payment field is validated by the base
			// payment item.
			TipsType = tipsType ?? throw new ArgumentNullException(nameof(tipsType));
		}

		/// <summary>
		///     Тип чаевых
		/// </summary>
		[DataMember(IsRequired = true)]
		public TipsType TipsType { get; }
	}
}
