/*
 * Request listing the organization Guids whose BraratroCardAddress entries are wanted.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc.OrganizationsStructure
{
    [DataContract]
    public class GetBraratroCardAddressRequest
    {
        public GetBraratroCardAddressRequest(Guid[] organizationIds)
        {
            // A null array and a zero-length array both raise ArgumentNullException here, so every
            // instance built through this constructor holds at least one id.
            if (organizationIds == null || organizationIds.Length == 0)
            {
                throw new ArgumentNullException(nameof(organizationIds));
            }

            OrganizationIds = organizationIds;
        }

        [DataMember(IsRequired = true)]
        public Guid[] OrganizationIds { get; }
    }
}
