/*
 * Returns orders grouped by organization, together with a MaxRevision value and the caller's
 * correlation id.
 */
using galveRio.PublicApi.Contracts.Common;
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response
{
    [DataContract]
    public class OrdersWithRevisionResponse : IWithCorrelationId
    {
        public OrdersWithRevisionResponse(Guid correlationId, long maxRevision,
            OrdersByOrganization[] ordersByOrganizations)
        {
            CorrelationId = correlationId;
            MaxRevision = maxRevision;
            // Only the grouping array is null-checked. MaxRevision is stored as given and is never
            // checked against the revisions of the contained orders.
            OrdersByOrganizations = ordersByOrganizations ??
                                    throw new ArgumentNullException(nameof(ordersByOrganizations));
        }

        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; }

        [DataMember(IsRequired = true)]
        public long MaxRevision { get; }

        [DataMember(IsRequired = true)]
        public OrdersByOrganization[] OrdersByOrganizations { get; }
    }
}
