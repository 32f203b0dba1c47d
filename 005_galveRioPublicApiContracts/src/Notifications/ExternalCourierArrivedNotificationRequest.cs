/*
 * Courier-arrived notification with no members of its own. All six arguments go to
 * ExternalCourierEventNotificationRequest, so only orderSource is null-checked, and
 * SendNotificationRequest maps this type to the "external_courier_arrived" messageType value.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Notifications
{
    [DataContract]
    public class ExternalCourierArrivedNotificationRequest : ExternalCourierEventNotificationRequest
    {
        public ExternalCourierArrivedNotificationRequest(
            Guid organizationId,
            string orderSource,
            Guid orderId,
            string courierName,
            string courierCar,
            string courierPhone)
            : base(organizationId, orderSource, orderId, courierName, courierCar, courierPhone)
        {
        }
    }
}
