using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;
using galveRio.PublicApi.Contracts.Deliveries.Common;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

/// <summary>
/// A payment as braratro.Card method 
/// </summary>
/// <remarks> Can be used by the organizations, using the braratro.Card loyalty system </remarks>
[DataContract]
public class LoyaltyCardPayment : Payment
{
	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="sum"> Sum </param>
	/// <param name="paymentTypeId"> Payment type </param>
	/// <param name="isProcessedExternally"> If true, no payment redirection to an acquiring terminal </param>
	/// <param name="paymentAdditionalData">Payment system specific additional data</param>
	/// <param name="isFiscalizedExternally"> Whether this payment is fiscalized externally or not </param>
	/// <param name="isPrepay"> Whether this payment is an advance payment or not </param>
	public LoyaltyCardPayment(decimal sum, Guid paymentTypeId, bool isProcessedExternally,
		PaymentAdditionalData paymentAdditionalData, bool isFiscalizedExternally, bool isPrepay)
		: base(sum, paymentTypeId, isProcessedExternally, paymentAdditionalData, isFiscalizedExternally, isPrepay)
	{
		// These checks run after the base constructor, in this order: null data, wrong data type,
		// external processing, prepay. Only the first failure is reported.
		if (paymentAdditionalData is null)
			throw new ArgumentNullException(nameof(paymentAdditionalData));

		// The older BraratroCardPaymentAdditionalData is accepted as well as
		// LoyaltyCardPaymentAdditionalData.
		if (paymentAdditionalData is not (BraratroCardPaymentAdditionalData or LoyaltyCardPaymentAdditionalData))
			throw new ArgumentException("LoyaltyCardPaymentAdditionalData is required");

		// This payment type is never processed externally. The error code matches
		// BraratroCardPayment.
		if (isProcessedExternally)
			throw new ApiException("LoyaltyCardPayment can't be externally processed.",
				Guid.Empty, System.Net.HttpStatusCode.BadRequest,
				"CARD_PAYMENT_EXTERNALLY_PROCESSED_ERROR");

		// Prepay is refused for this payment type, and the error code is shared.
		if (isPrepay)
			throw new ApiException("LoyaltyCardPayment can't be processed as prepay.",
				Guid.Empty, System.Net.HttpStatusCode.BadRequest,
				"CARD_PAYMENT_IS_PREPAY_ERROR");
	}
}
