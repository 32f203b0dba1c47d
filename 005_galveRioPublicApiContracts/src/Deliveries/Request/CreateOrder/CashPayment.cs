using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

/// <summary>
/// A payment in cash
/// </summary>
[DataContract]
public sealed class CashPayment : Payment
{
	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="sum"> Sum </param>
	/// <param name="paymentTypeId"> Payment type </param>
	/// <param name="isProcessedExternally"> If true, no payment redirection to an acquiring terminal </param>
	/// <param name="isFiscalizedExternally"> Whether this payment is fiscalized externally or not </param>
	/// <param name="isPrepay"> Whether this payment is an advance payment or not </param>
	public CashPayment(decimal sum, Guid paymentTypeId, bool isProcessedExternally, bool isFiscalizedExternally,
		bool isPrepay)
		: base(sum, paymentTypeId, isProcessedExternally, null, isFiscalizedExternally, isPrepay)
	{
	}
}
