/*
 * Response listing the occupied licence slots as LicenceInfo items, plus the request's correlation
 * id.
 */
namespace galveRio.PublicApi.Contracts.CloudCallCenter
{
    using System;
    using System.Runtime.Serialization;
    using galveRio.PublicApi.Contracts.Common;
    using JetBrains.Annotations;

    [DataContract]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class LicenceUsageResponse : IWithCorrelationId
    {
        public LicenceUsageResponse(Guid correlationId, LicenceInfo[] usedLicenceSlots)
        {
            this.CorrelationId = correlationId;
            // The slot array is stored without a null check, although its data member is marked
            // required.
            this.UsedLicenceSlots = usedLicenceSlots;
        }

        [DataMember(IsRequired = true)]
        [UsedImplicitly]
        public Guid CorrelationId { get; }

        [DataMember(IsRequired = true)]
        [UsedImplicitly]
        public LicenceInfo[] UsedLicenceSlots { get; }
    }
}
