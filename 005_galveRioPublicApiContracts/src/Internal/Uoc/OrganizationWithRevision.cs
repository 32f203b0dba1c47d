/*
 * Ties an organization's Guid to its CrmId string and a long Revision counter. All three are
 * required, and only CrmId is null-checked, because Guid and long cannot be null.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc
{
    [DataContract]
    public class OrganizationWithRevision
    {
        public OrganizationWithRevision(Guid id, string crmId, long revision)
        {
            Id = id;
            CrmId = crmId ?? throw new ArgumentNullException(nameof(crmId));
            Revision = revision;
        }

        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        [DataMember(IsRequired = true)]
        public string CrmId { get; }

        [DataMember(IsRequired = true)]
        public long Revision { get; }
    }
}
