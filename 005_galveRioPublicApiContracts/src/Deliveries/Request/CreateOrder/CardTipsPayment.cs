using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

/// <summary>
/// A tips payment by a credit or debit card
/// </summary>
[DataContract]
public sealed class CardTipsPayment : TipsPayment
{
	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="sum"> Sum </param>
	/// <param name="paymentTypeId"> Payment type </param>
	/// <param name="tipsTypeId"> Tips type </param>
	/// <param name="isProcessedExternally"> If true, no payment redirection to an acquiring terminal </param>
	/// <param name="number"> Card number </param>
	/// <param name="isFiscalizedExternally"> Whether this payment is fiscalized externally or not </param>
	/// <param name="isPrepay"> Whether this payment is an advance payment or not </param>
	public CardTipsPayment(decimal sum, Guid paymentTypeId, Guid tipsTypeId, bool isProcessedExternally, string number,
		bool isFiscalizedExternally, bool isPrepay)
		: base(sum, paymentTypeId, tipsTypeId, isProcessedExternally, null, isFiscalizedExternally, isPrepay)
	{
		// This constructor passes null as additional data to the base, so a card tips payment
		// never carries payment-specific additional data.
		Number = number;
	}

	/// <summary>
	/// Card number
	/// </summary>
	[DataMember(IsRequired = false)]
	public string Number { get; }
}
