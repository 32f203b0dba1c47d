/*
 * Reply to a settings query: the correlation id is echoed, and each OrganizationSettings carries
 * only the settings filled in for one organization.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Organizations
{
    [DataContract]
    public class OrganizationsSettingsResponse : IWithCorrelationId
    {
        public OrganizationsSettingsResponse(Guid correlationId, OrganizationSettings[] organizations)
        {
            CorrelationId = correlationId;
            // Null throws; an empty array is accepted.
            Organizations = organizations ?? throw new ArgumentNullException(nameof(organizations));
        }

        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; }
        [DataMember(IsRequired = true)]
        public OrganizationSettings[] Organizations { get; }
    }
}
