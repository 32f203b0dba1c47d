/*
 * Request for the cancel causes of several organizations. It carries only the required
 * organization id array.
 */
namespace galveRio.PublicApi.Contracts.CancelCauses
{
    using System;
    using System.Runtime.Serialization;
    using Common;
    using JetBrains.Annotations;

    /// <summary>
    /// Запрос причин отмены.
    /// </summary>
    [DataContract]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class CancelCausesRequest : IByMultipleOrganizations
    {
        public CancelCausesRequest(Guid[] organizationIds)
        {
            // Only null throws; an empty array is accepted and stored as given.
            this.OrganizationIds = organizationIds ?? throw new ArgumentNullException(nameof(organizationIds));
        }

        [DataMember(IsRequired = true)]
        public Guid[] OrganizationIds { get; }
    }
}
