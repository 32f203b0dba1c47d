/*
 * Wraps the OrganizationMainData records for a structure request. The constructor throws
 * ArgumentNullException on a null array and otherwise keeps the array as passed, whether empty or
 * not.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc.OrganizationsStructure
{
    [DataContract]
    public class GetOrganizationsStructureResponse
    {
        public GetOrganizationsStructureResponse(OrganizationMainData[] organizations)
        {
            this.Organizations = organizations ?? throw new ArgumentNullException(nameof(organizations));
        }

        [DataMember(IsRequired = true)]
        public OrganizationMainData[] Organizations { get; }
    }
}
