using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Deliveries.Common;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

/// <summary>
/// A payment received or performed through an external system
/// </summary>
[DataContract]
public class ExternalPayment : Payment
{
	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="sum"> Sum </param>
	/// <param name="paymentTypeId"> Payment type </param>
	/// <param name="isProcessedExternally"> If true, no payment redirection to an acquiring terminal </param>
	/// <param name="isFiscalizedExternally"> Whether this payment is fiscalized externally or not </param>
	/// <param name="isPrepay"> Whether this payment is an advance payment or not </param>
	/// <param name="paymentAdditionalData"> Payment system specific additional data </param>
	public ExternalPayment(decimal sum, Guid paymentTypeId, bool isProcessedExternally, bool isFiscalizedExternally,
		bool isPrepay, PaymentAdditionalData paymentAdditionalData = null)
		: base(sum, paymentTypeId, isProcessedExternally, paymentAdditionalData, isFiscalizedExternally, isPrepay)
	{
	}
}
