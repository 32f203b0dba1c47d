/*
 * Response with the streets found by id and the request's correlation id. Both members are marked
 * optional, and the constructor stores the street array without a null check.
 */
namespace galveRio.PublicApi.Contracts.Address
{
    using System;
    using System.Runtime.Serialization;
    using galveRio.PublicApi.Contracts.Common;
    using JetBrains.Annotations;

    [DataContract]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class StreetsByIdResponse : IWithCorrelationId
    {
        public StreetsByIdResponse(StreetById[] streets, Guid correlationId)
        {
            Streets = streets;
            CorrelationId = correlationId;
        }

        [DataMember(IsRequired = false)]
        [UsedImplicitly]
        public StreetById[] Streets { get; }

        [DataMember(IsRequired = false)]
        [UsedImplicitly]
        public Guid CorrelationId { get; }
    }
}
