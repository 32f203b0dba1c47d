/*
 * Courier-assigned notification with the same shape as the arrived one; it forwards every argument
 * to ExternalCourierEventNotificationRequest and is tagged "external_courier_assigned" on
 * SendNotificationRequest.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Notifications
{
    [DataContract]
    public class ExternalCourierAssignedNotificationRequest : ExternalCourierEventNotificationRequest
    {
		public ExternalCourierAssignedNotificationRequest(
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
