/*
 * Response carrying regions grouped per organization, plus the correlation id of the request. Each
 * wrapper pairs an organization id with its Region array.
 */
namespace galveRio.PublicApi.Contracts.Address
{
    using System;
    using System.Runtime.Serialization;
    using galveRio.PublicApi.Contracts.Common;
    using JetBrains.Annotations;

    [DataContract]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class RegionsResponse : IWithCorrelationId
    {
        public RegionsResponse(Guid correlationId, RmsItemsResponseWrapper<Region>[] regions)
        {
            this.CorrelationId = correlationId;
            // Null throws ArgumentNullException, so an empty result must be passed as an empty
            // array.
            this.Regions = regions ?? throw new ArgumentNullException(nameof(regions));
        }

        [DataMember(IsRequired = true)]
        [UsedImplicitly]
        public Guid CorrelationId { get; }

        [DataMember(IsRequired = true)]
        [UsedImplicitly]
        public RmsItemsResponseWrapper<Region>[] Regions { get; }
    }
}
