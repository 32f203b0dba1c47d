/*
 * Shared payload for external courier notifications: the organization id goes to
 * SendNotificationRequest, while the order reference and courier details are stored here as
 * read-only properties fixed at construction.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Notifications
{
	[DataContract]
    public class ExternalCourierEventNotificationRequest : SendNotificationRequest
    {
        public ExternalCourierEventNotificationRequest(Guid organizationId, string orderSource, Guid orderId,
            string courierName, string courierCar, string courierPhone) : base(organizationId)
        {
            // Only orderSource is rejected when null; the three courier strings are stored as
            // given and may be null, matching their optional data members.
            OrderSource = orderSource ?? throw new ArgumentNullException(nameof(orderSource));
            OrderId = orderId;
            CourierName = courierName;
            CourierCar = courierCar;
            CourierPhone = courierPhone;
        }

        [DataMember(IsRequired = true)]
        public string OrderSource { get; }

        [DataMember(IsRequired = true)]
        public Guid OrderId { get; }
		
		[DataMember(IsRequired = false)]
		public string CourierName { get; }
		[DataMember(IsRequired = false)]
		public string CourierCar { get; }
		[DataMember(IsRequired = false)]
		public string CourierPhone { get; }
	}
}
