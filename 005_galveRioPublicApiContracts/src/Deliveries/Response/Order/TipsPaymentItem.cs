/*
 * Payment item for tips. All payment fields and flags go unchanged to the PaymentItem base, and
 * this class adds the tips type.
 */
namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
	using System;
	using System.Runtime.Serialization;
	
	[DataContract]
	public sealed class TipsPaymentItem : PaymentItem
	{
		public TipsPaymentItem(PaymentType paymentType, System.Decimal sum, System.Boolean isPreliminary, System.Boolean isExternal, System.Boolean isProcessedExternally, System.Boolean isFiscalizedExternally, TipsType tipsType, System.Boolean isPrepay) : base(paymentType, sum, isPreliminary, isExternal, isProcessedExternally, isFiscalizedExternally, isPrepay)
		{
			// tipsType must be non-null even though the member is marked as not required.
			this.TipsType = tipsType ?? throw new System.ArgumentNullException(nameof(tipsType));
		}
		
		[DataMember(IsRequired = false)]
		public TipsType TipsType { get; }
	}
}
