/*
 * One order's update from mobile sync. Its Guid and MobileDeliveryStatus are required, while
 * problem, delivery date and payment lines are optional. Unlike UpdateDeliveryStatusRequest, this
 * type demands no date for Delivered.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Incoming.MobileOrdersSync
{
    [DataContract]
    public sealed class UpdatedDeliveryOrder
    {
        public UpdatedDeliveryOrder(Guid id, MobileDeliveryStatus deliveryStatus, [CanBeNull] DeliveryProblem problem,
            DateTime? deliveryDate, [CanBeNull] List<DeliveryPaymentItem> paymentItems)
        {
            Id = id;
            DeliveryStatus = deliveryStatus;
            Problem = problem;
            DeliveryDate = deliveryDate;
            PaymentItems = paymentItems;
        }

        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        [DataMember(IsRequired = true)]
        public MobileDeliveryStatus DeliveryStatus { get; }

        [CanBeNull]
        [DataMember(IsRequired = false)]
        public DeliveryProblem Problem { get; }
        
        [DataMember(IsRequired = false)]
        public DateTime? DeliveryDate { get; }

        /// <summary>
        /// The list is stored by reference, so a caller that keeps it can still add or remove lines
        /// afterwards.
        /// </summary>
        [CanBeNull]
        [DataMember(IsRequired = false)]
        public List<DeliveryPaymentItem> PaymentItems { get; }
    }
}
