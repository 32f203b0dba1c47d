/*
 * Immutable reply for a draft search: a correlation id plus an array of OrderDraft entries, each
 * wrapping a draft order with its metadata.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Deliveries.Drafts
{
    [DataContract]
    public class FilterDraftsResponse: IWithCorrelationId
    {
        public FilterDraftsResponse(
            Guid correlationId,
            OrderDraft[] drafts)
        {
            CorrelationId = correlationId;
            // A null array throws, so an empty result must be passed as an empty array.
            Drafts = drafts ?? throw new ArgumentNullException(nameof(drafts));
        }
        
        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; }
        
        [DataMember(IsRequired = true)]
        public OrderDraft[] Drafts { get; }
    }
}
