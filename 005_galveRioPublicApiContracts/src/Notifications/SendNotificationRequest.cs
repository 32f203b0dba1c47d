/*
 * Abstract root of every notification request, holding the organization id that satisfies
 * IByOrganization. The KnownDerivedType attributes pair each concrete subclass with a string value
 * under the "messageType" key.
 */
using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Notifications
{
    [DataContract]
    [KnownDerivedType(typeof(ExternalCourierAssignedNotificationRequest), "external_courier_assigned" , "messageType")]
    [KnownDerivedType(typeof(ExternalCourierArrivedNotificationRequest), "external_courier_arrived" , "messageType")]
    [KnownDerivedType(typeof(DeliveryAttentionNotificationRequest), "delivery_attention", "messageType")]
    [KnownDerivedType(typeof(OrderAttentionNotificationRequest), "order_attention", "messageType")]
    public abstract class SendNotificationRequest : IByOrganization
    {
        /// <summary>
        /// Protected, so only subclasses construct it; the id is stored without a Guid.Empty check.
        /// </summary>
        protected SendNotificationRequest(Guid organizationId)
        {
            OrganizationId = organizationId;
        }
        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; }
    }
}
