/*
 * Request to set one order's DeliveryStatus, with an optional delivery date.
 */
using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Common;

namespace galveRio.OrdersService.Contracts.Front.Incoming
{
    [DataContract]
    public class UpdateDeliveryStatusRequest
    {
        public UpdateDeliveryStatusRequest(Guid orderId, DeliveryStatus deliveryStatus, DateTime? deliveryDate)
        {
            // Delivered requires a date: Delivered with a null date throws ArgumentNullException
            // naming deliveryDate. Any other status accepts null, and a date given with another
            // status, such as OnWay, is still stored.
            if (deliveryStatus == DeliveryStatus.Delivered && !deliveryDate.HasValue)
            {
                throw new ArgumentNullException(nameof(deliveryDate), "DeliveryDate is required when DeliveryStatus is Delivered.");
            }
            OrderId = orderId;
            DeliveryStatus = deliveryStatus;
            DeliveryDate = deliveryDate;
        }

        [DataMember(IsRequired = true)]
        public Guid OrderId { get; }

        [DataMember(IsRequired = true)]
        public DeliveryStatus DeliveryStatus { get; }

        [DataMember(IsRequired = false)]
        public DateTime? DeliveryDate { get; }
    }
}
