/*
 * Requests delivery restrictions for a set of organizations. The array must be non-null, but an
 * empty array is not rejected here.
 */
using galveRio.PublicApi.Contracts.Common;
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.DeliveryRestrictions
{
    [DataContract]
    public class GetDeliveryRestrictionsRequest : IByMultipleOrganizations
    {
        public GetDeliveryRestrictionsRequest(Guid[] organizationIds)
        {
            OrganizationIds = organizationIds ?? throw new ArgumentNullException(nameof(organizationIds));
        }

        [DataMember(IsRequired = true)]
        public Guid[] OrganizationIds { get; }
    }
}
