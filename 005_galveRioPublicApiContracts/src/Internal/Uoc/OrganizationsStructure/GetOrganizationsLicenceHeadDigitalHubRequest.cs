/*
 * Request for licence changes after StartRevision, restricted to the listed active licence module
 * ids.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc.OrganizationsStructure
{
    [DataContract]
    public class GetOrganizationsLicenceHeadDigitalHubRequest
    {
        public GetOrganizationsLicenceHeadDigitalHubRequest(long startRevision, string[] activeLicenceModuleIds)
        {
            StartRevision = startRevision;
            // Any() from System.Linq also rejects a zero-length array, so an empty filter raises
            // ArgumentNullException just as null does. StartRevision is assigned before this check
            // and has no range check.
            if (activeLicenceModuleIds == null || !activeLicenceModuleIds.Any())
                throw new ArgumentNullException(nameof(activeLicenceModuleIds));
            ActiveLicenceModuleIds = activeLicenceModuleIds;
        }

        [DataMember(IsRequired = true)]
        public long StartRevision { get; }
        [DataMember(IsRequired = true)]
        public string[] ActiveLicenceModuleIds { get; }
    }
}
