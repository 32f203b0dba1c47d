/*
 * Returns the delivery restrictions for the requested organizations together with the caller's
 * correlation id.
 */
using galveRio.PublicApi.Contracts.Common;
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.DeliveryRestrictions
{
    [DataContract]
    public class GetDeliveryRestrictionsResponse : IWithCorrelationId
    {
        public GetDeliveryRestrictionsResponse(Guid correlationId, DeliveryRestrictions[] deliveryRestrictions)
        {
            CorrelationId = correlationId;
            // A null array throws ArgumentNullException, and an empty array is accepted.
            DeliveryRestrictions = deliveryRestrictions ?? throw new ArgumentNullException(nameof(deliveryRestrictions));
        }

        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; }

        [DataMember(IsRequired = true)]
        public DeliveryRestrictions[] DeliveryRestrictions { get; }
    }
}
