/*
 * Returns MaxRevision and the changed TerminalInfo records, each of which is flagged by IsDeleted.
 * ChangedTerminals must not be null, but an empty array is allowed.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc.OrganizationsStructure
{
    [DataContract]
    public class GetTerminalsChangesResponse
    {
        public GetTerminalsChangesResponse(long maxRevision, TerminalInfo[] changedTerminals)
        {
            MaxRevision = maxRevision;
            ChangedTerminals = changedTerminals ?? throw new ArgumentNullException(nameof(changedTerminals));
        }

        [DataMember(IsRequired = true)]
        public long MaxRevision { get; }

        [DataMember(IsRequired = true)]
        public TerminalInfo[] ChangedTerminals { get; }
    }
}
