/*
 * Response to starting log collection, returning only a correlation id. This is the kind of value
 * GetCollectedOrganizationLogsRequest takes.
 */
namespace galveRio.PublicApi.Contracts.Commands.CollectOrganizationLogs
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class InitiateCollectOrganizationLogsResponse
    {
        public InitiateCollectOrganizationLogsResponse(Guid correlationId)
        {
            this.CorrelationId = correlationId;
        }

        /// <summary>
        /// Correlation id.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; }
    }
}
