/*
 * Response returning a flat Street array with the request's correlation id. Unlike the city and
 * region responses, the streets are not grouped per organization.
 */
namespace galveRio.PublicApi.Contracts.Address
{
    using System;
    using System.Runtime.Serialization;
    using Common;
    using JetBrains.Annotations;

    [DataContract]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class StreetsResponse : IWithCorrelationId
    {
        public StreetsResponse(Guid correlationId, Street[] streets)
        {
            this.CorrelationId = correlationId;
            // Null is rejected; a result with no streets must be an empty array.
            this.Streets = streets ?? throw new ArgumentNullException(nameof(streets));
        }

        [DataMember(IsRequired = true)]
        [UsedImplicitly]
        public Guid CorrelationId { get; }

        [DataMember(IsRequired = true)]
        [UsedImplicitly]
        public Street[] Streets { get; }
    }
}
