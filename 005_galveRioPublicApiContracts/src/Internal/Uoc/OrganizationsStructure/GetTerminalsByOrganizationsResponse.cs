/*
 * Returns TerminalInfo records, each carrying its own ParentOrganizationId, so one flat array can
 * hold terminals of several organizations. The array must be non-null and may be empty.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc.OrganizationsStructure
{
    [DataContract]
    public class GetTerminalsByOrganizationsResponse
    {
        public GetTerminalsByOrganizationsResponse(TerminalInfo[] terminals)
        {
            Terminals = terminals ?? throw new ArgumentNullException(nameof(terminals));
        }

        [DataMember(IsRequired = true)]
        public TerminalInfo[] Terminals { get; }
    }
}
