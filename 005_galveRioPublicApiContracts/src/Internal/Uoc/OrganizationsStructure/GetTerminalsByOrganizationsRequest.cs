/*
 * Request naming organizations by Guid for a terminal lookup. A null array throws, but unlike
 * GetBraratroCardAddressRequest, a zero-length array is accepted.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc.OrganizationsStructure
{
    [DataContract]
    public class GetTerminalsByOrganizationsRequest
    {
        public GetTerminalsByOrganizationsRequest(Guid[] organizationIds)
        {
            OrganizationIds = organizationIds ?? throw new ArgumentNullException(nameof(organizationIds));
        }

        [DataMember(IsRequired = true)]
        public Guid[] OrganizationIds { get; }
    }
}
