using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Deliveries.Common;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

/// <summary>
/// A payment by a credit or debit card
/// </summary>
[DataContract]
public sealed class CardPayment : Payment
{
	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="sum"> Sum </param>
	/// <param name="paymentTypeId"> Payment type </param>
	/// <param name="isProcessedExternally"> If true, no payment redirection to an acquiring terminal </param>
	/// <param name="number"> Card number </param>
	/// <param name="isFiscalizedExternally"> Whether this payment is fiscalized externally or not </param>
	/// <param name="isPrepay">Is that payment operation finished before order creation</param>
	/// <param name="paymentAdditionalData">Payment system specific additional data</param>
	public CardPayment(decimal sum, Guid paymentTypeId, bool isProcessedExternally, string number,
		bool isFiscalizedExternally, bool isPrepay, CardPaymentAdditionalData paymentAdditionalData)
		: base(sum, paymentTypeId, isProcessedExternally, paymentAdditionalData, isFiscalizedExternally, isPrepay)
	{
		// The card number is optional and stored as given. The sum, flags and additional data are
		// handled by the Payment base constructor, which runs before this line.
		Number = number;
	}

	/// <summary>
	/// Card number
	/// </summary>
	[DataMember(IsRequired = false)]
	public string Number { get; }
}
