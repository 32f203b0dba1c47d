/*
 * Immutable data contract describing an external courier for one order's delivery; every value is
 * fixed by the constructor and exposed through get-only properties.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.EmployeesService.Contracts.Front
{
    [DataContract]
    public class ExternalCourierInfo
    {
        public ExternalCourierInfo(string orderSource, Guid deliveryId, Guid orderId, int orderNumber, string? courierName, string? courierPhone, string? courierComment)
        {
            // Only the order source is null-checked; a null here throws ArgumentNullException,
            // while the three courier fields may stay null.
            this.OrderSource = orderSource ?? throw new ArgumentNullException(nameof(orderSource));
            this.DeliveryId = deliveryId;
            this.OrderId = orderId;
            this.OrderNumber = orderNumber;
            this.CourierName = courierName;
            this.CourierPhone = courierPhone;
            this.CourierComment = courierComment;
        }

        [DataMember(IsRequired = true)]
        public string OrderSource { get; }

        [DataMember(IsRequired = true)]
        public Guid DeliveryId { get; }

        [DataMember(IsRequired = true)]
        public Guid OrderId { get; }

        [DataMember(IsRequired = true)]
        public int OrderNumber { get; }

        /// <summary>
        /// Courier name, phone and comment are optional members, so serialized data may leave them
        /// out.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string? CourierName { get; }

        [DataMember(IsRequired = false)]
        public string? CourierPhone { get; }

        [DataMember(IsRequired = false)]
        public string? CourierComment { get; }
    }
}
