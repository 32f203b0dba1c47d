/*
 * Request contract naming the organizations whose removal types are wanted; the id array must not
 * be null, but it may be empty.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.RemovalTypes
{
    [DataContract]
    public class RemovalTypesRequest : IByMultipleOrganizations
    {
        public RemovalTypesRequest(Guid[] organizationIds)
        {
            // Only null is refused; an empty array is stored as is.
            OrganizationIds = organizationIds ?? throw new ArgumentNullException(nameof(organizationIds));
        }

        [DataMember(IsRequired = true)]
        public Guid[] OrganizationIds { get; }
    }
}
