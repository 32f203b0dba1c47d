/*
 * Answers a guest lookup by phone with the guest that was found and the request's correlation id.
 */
using galveRio.PublicApi.Contracts.Common;
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response
{
    [DataContract]
    public class GetDeliveryGuestInfoByPhoneResponse : IWithCorrelationId
    {
        public GetDeliveryGuestInfoByPhoneResponse(DeliveryGuestInfo guest, Guid correlationId)
        {
            Guest = guest;
            CorrelationId = correlationId;
        }

        /// <summary>
        /// This member is optional and the constructor does not null-check it, so a response can
        /// carry a null Guest.
        /// </summary>
        [DataMember(IsRequired = false)]
        public DeliveryGuestInfo Guest { get; }

        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; }
    }
}
