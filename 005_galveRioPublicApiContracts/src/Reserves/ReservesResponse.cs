/*
 * Response contract returning several ReserveInfo entries with the correlation id of the request.
 * A null array throws while an empty one is accepted, and both private setters are used only by
 * the constructor.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Reserves
{
    [DataContract]
    public class ReservesResponse : IWithCorrelationId
    {
        public ReservesResponse(Guid correlationId, ReserveInfo[] reserves)
        {
            CorrelationId = correlationId;
            Reserves = reserves ?? throw new ArgumentNullException(nameof(reserves));
        }

        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; private set; }

        [DataMember(IsRequired = true)]
        public ReserveInfo[] Reserves { get; private set; }
    }
}
