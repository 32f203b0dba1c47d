/*
 * Response returning a flat CancelCause array with the request's correlation id. The causes are
 * not grouped per organization.
 */
namespace galveRio.PublicApi.Contracts.CancelCauses
{
    using System;
    using System.Runtime.Serialization;
    using Common;
    using JetBrains.Annotations;

    /// <summary>
    /// Ответ с причинами отмены.
    /// </summary>
    [DataContract]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class CancelCausesResponse : IWithCorrelationId
    {
        public CancelCausesResponse(Guid correlationId, CancelCause[] cancelCauses)
        {
            this.CorrelationId = correlationId;
            // Null throws ArgumentNullException, so an empty result must be passed as an empty
            // array.
            this.CancelCauses = cancelCauses ?? throw new ArgumentNullException(nameof(cancelCauses));
        }

        [DataMember(IsRequired = true)]
        [UsedImplicitly]
        public Guid CorrelationId { get; }

        [DataMember(IsRequired = true)]
        [UsedImplicitly]
        public CancelCause[] CancelCauses { get; }
    }
}
