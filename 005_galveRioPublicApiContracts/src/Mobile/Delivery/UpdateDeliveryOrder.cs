/*
 * Carries the changing part of a delivery order, keyed by DeliveryId: status, problem, date,
 * revision, route index and payments. It is used both in FullSyncMobileRequest.Deliveries and in
 * FullSyncMobileResponse.PartiallyDescOrders.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Mobile.Delivery
{
	[DataContract]
	public class UpdateDeliveryOrder
	{
		public UpdateDeliveryOrder(Guid deliveryId, DeliveryProblem problem, MobileDeliveryStatus deliveryStatus, string deliveryDate, int revision, int indexInCourierRoute, PaymentItem[] paymentItems)
		{
			DeliveryId = deliveryId;
			Problem = problem;
			DeliveryStatus = deliveryStatus;
			DeliveryDate = deliveryDate;
			Revision = revision;
			IndexInCourierRoute = indexInCourierRoute;
			PaymentItems = paymentItems;
		}

		[DataMember(IsRequired = true)]
		public Guid DeliveryId { get; }

		[DataMember(IsRequired = false)]
		public DeliveryProblem Problem { get; }

		[DataMember(IsRequired = true)]
		public MobileDeliveryStatus DeliveryStatus { get; }

		[DataMember(IsRequired = false)]
		public string DeliveryDate { get; }

		[DataMember(IsRequired = false)]
		public int Revision { get; }

		/// <summary>
		/// IndexInCourierRoute is a plain int here, so it cannot be absent, while DeliveryOrder
		/// declares it as int?. Filling this field from a DeliveryOrder needs a value chosen for
		/// the null case.
		/// </summary>
		[DataMember(IsRequired = false)]
		public int IndexInCourierRoute { get; }

		[DataMember(IsRequired = false)]
		public PaymentItem[] PaymentItems { get; }
	}
}
