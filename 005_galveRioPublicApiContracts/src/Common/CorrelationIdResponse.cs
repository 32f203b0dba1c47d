/*
 * Response for calls whose only result is a correlation id. The id is stored unchecked, so
 * Guid.Empty is accepted.
 */
namespace galveRio.PublicApi.Contracts.Common
{
    using System;
    using System.Runtime.Serialization;
    using JetBrains.Annotations;

    /// <summary>
    /// Response that contains only correlation id
    /// </summary>
    [DataContract]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class CorrelationIdResponse : IWithCorrelationId
    {
        public CorrelationIdResponse(Guid correlationId)
        {
            this.CorrelationId = correlationId;
        }

        [DataMember(IsRequired = true)]
        [UsedImplicitly]
        public Guid CorrelationId { get; }
    }
}
