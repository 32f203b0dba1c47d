/*
 * Request for streets of one organization, looked up by street ids, by classifier ids, or by both.
 * The constructor requires at least one of the two arrays to contain items.
 */
namespace galveRio.PublicApi.Contracts.Address
{
    using System;
    using System.Runtime.Serialization;
    using galveRio.PublicApi.Contracts.Common;
    using galveRio.Utils;
    using JetBrains.Annotations;

    [DataContract]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class StreetsByIdRequest : IByOrganization
    {
        public StreetsByIdRequest(Guid organizationId, Guid[] ids, string[] classifierIds)
        {
            OrganizationId = organizationId;

            // Null and empty are treated alike here. Example: ids = [] with classifierIds = null
            // throws. ids = [] with classifierIds = ["a"] passes, and both arrays are then stored
            // exactly as given.
            if ((ids == null || ids.IsEmpty()) && (classifierIds == null || classifierIds.IsEmpty()))
            {
                throw new ArgumentException($"Either {nameof(ids)} or {nameof(classifierIds)} must be specified.");
            }

            Ids = ids;
            ClassifierIds = classifierIds;
        }

        [DataMember(IsRequired = true)]
        [UsedImplicitly]
        public Guid OrganizationId { get; }

        [DataMember(IsRequired = false)]
        [UsedImplicitly]
        public Guid[] Ids { get; }

        [DataMember(IsRequired = false)]
        [UsedImplicitly]
        public string[] ClassifierIds { get; }
    }
}
