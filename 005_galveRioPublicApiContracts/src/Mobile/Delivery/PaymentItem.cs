/*
 * One payment on a delivery: the sum, the payment type and whether it was processed externally.
 * All three are required, and the constructor checks none of them.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Mobile.Delivery
{
	[DataContract]
	public class PaymentItem
	{
		public PaymentItem(decimal sum, PaymentType paymentType, bool isProcessedExternally)
		{
			Sum = sum;
			PaymentType = paymentType;
			IsProcessedExternally = isProcessedExternally;
		}

		[DataMember(IsRequired = true)]
		public decimal Sum { get; }

		[DataMember(IsRequired = true)]
		public PaymentType PaymentType { get; }

		[DataMember(IsRequired = true)]
		public bool IsProcessedExternally { get; }
	}
}
