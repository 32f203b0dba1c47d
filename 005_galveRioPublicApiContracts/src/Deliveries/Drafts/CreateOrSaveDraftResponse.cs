/*
 * Immutable reply that pairs a correlation id with the Guid of the created or saved draft order;
 * both are required members set only by the constructor.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Deliveries.Drafts
{
    [DataContract]
    public class CreateOrSaveDraftResponse: IWithCorrelationId
    {
        public CreateOrSaveDraftResponse(Guid correlationId, Guid orderId)
        {
            CorrelationId = correlationId;
            OrderId = orderId;
        }
        
        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; }
        
        [DataMember(IsRequired = true)]
        public Guid OrderId { get; }
    }
}
