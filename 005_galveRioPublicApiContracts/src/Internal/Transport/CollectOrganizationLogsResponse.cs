/*
 * Response holding a CorrelationId Guid, exposed through IWithCorrelationId, and one
 * TerminalGroupLogs entry per group. The constructor rejects a null groups array.
 * TerminalGroupsLogs is the only member with a public setter, so it can be replaced after
 * construction, including with null.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Internal.Transport
{
    [DataContract]
    public class CollectOrganizationLogsResponse : IWithCorrelationId
    {
        public CollectOrganizationLogsResponse(Guid correlationId, TerminalGroupLogs[] terminalGroupsLogs)
        {
            CorrelationId = correlationId;
            TerminalGroupsLogs = terminalGroupsLogs ?? throw new ArgumentNullException(nameof(terminalGroupsLogs));
        }
        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; }
        [DataMember(IsRequired = true)]
        public TerminalGroupLogs[] TerminalGroupsLogs { get; set; }
    }
}
