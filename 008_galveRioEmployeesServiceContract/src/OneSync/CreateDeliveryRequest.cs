/*
 * Request to create a delivery for an order. It links the service system id, a delivery id, and
 * the order by both its Guid and its integer number; every field is required, and none is checked.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.EmployeesService.Contracts.FrontPlugin.OneSync
{
    [DataContract]
    public class CreateDeliveryRequest
    {
        public CreateDeliveryRequest(
            Guid ecsId,
            Guid deliveryId,
            Guid orderId,
            int orderNumber,
            DateTime predictedDeliveryCompleteTime)
        {
            EcsId = ecsId;
            DeliveryId = deliveryId;
            OrderId = orderId;
            OrderNumber = orderNumber;
            // The predicted completion time is stored as given; its DateTimeKind is not changed.
            PredictedDeliveryCompleteTime = predictedDeliveryCompleteTime;
        }

        [DataMember(IsRequired = true)]
        public Guid EcsId { get; }

        [DataMember(IsRequired = true)]
        public Guid DeliveryId { get; }

        [DataMember(IsRequired = true)]
        public Guid OrderId { get; }

        [DataMember(IsRequired = true)]
        public int OrderNumber { get; }

        [DataMember(IsRequired = true)]
        public DateTime PredictedDeliveryCompleteTime { get; }
    }
}
