/*
 * Request and response for fetching collected organization logs. The request names a collection
 * run by a correlation id, the same kind of value InitiateCollectOrganizationLogsResponse returns.
 * The response returns per-terminal-group results as TerminalGroupLogs.
 */
namespace galveRio.PublicApi.Contracts.Commands.CollectOrganizationLogs
{
    using System;
    using System.Runtime.Serialization;
    using JetBrains.Annotations;

    [DataContract]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class GetCollectedOrganizationLogsRequest
    {
        public GetCollectedOrganizationLogsRequest(Guid correlationId)
        {
            this.CorrelationId = correlationId;
        }

        /// <summary>
        /// Correlation id.
        /// </summary>
        [DataMember(IsRequired = true)]
        [UsedImplicitly]
        public Guid CorrelationId { get; }
    }

    public class GetCollectedOrganizationLogsResponse
    {
        /// <summary>
        /// The array is stored as given, with no null check.
        /// </summary>
        public GetCollectedOrganizationLogsResponse(TerminalGroupLogs[] terminalGroupsLogs)
        {
            this.TerminalGroupsLogs = terminalGroupsLogs;
        }

        /// <summary>
        /// Terminal groups logs.
        /// </summary>
        [DataMember(IsRequired = true)]
        [UsedImplicitly]
        public TerminalGroupLogs[] TerminalGroupsLogs { get; }
    }
}
