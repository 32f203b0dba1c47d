/*
 * Response carrying cities grouped per organization. Each RmsItemsResponseWrapper pairs one
 * organization id with its City array, and CorrelationId ties the reply to its request.
 */
namespace galveRio.PublicApi.Contracts.Address
{
    using System;
    using System.Runtime.Serialization;
    using galveRio.PublicApi.Contracts.Common;
    using JetBrains.Annotations;

    [DataContract]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class CitiesResponse : IWithCorrelationId
    {
        public CitiesResponse(Guid correlationId, RmsItemsResponseWrapper<City>[] cities)
        {
            this.CorrelationId = correlationId;
            // Null is rejected, so a reply with no cities has to pass an empty array instead.
            this.Cities = cities ?? throw new ArgumentNullException(nameof(cities));
        }

        [DataMember(IsRequired = true)]
        [UsedImplicitly]
        public Guid CorrelationId { get; }

        [DataMember(IsRequired = true)]
        [UsedImplicitly]
        public RmsItemsResponseWrapper<City>[] Cities { get; }
    }
}
