/*
 * Request contract for fetching specific reserves of one organization by their ids, with an
 * optional array of source keys.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Reserves
{
    [DataContract]
    public class ReservesByIdRequest : IByOrganization
    {
        public ReservesByIdRequest(Guid organizationId, Guid[] reserveIds, string[] sourceKeys)
        {
            OrganizationId = organizationId;

            // Reserve ids must be a non-null array, though an empty one passes. Source keys are
            // stored with no check and may be null.
            ReserveIds = reserveIds ?? throw new ArgumentNullException(nameof(reserveIds));

            SourceKeys = sourceKeys;
        }

        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; }

        [DataMember(IsRequired = true)]
        public Guid[] ReserveIds { get; }

        [DataMember(IsRequired = false)]
        public string[] SourceKeys { get; }
    }
}
