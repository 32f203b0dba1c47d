/*
 * Response contract pairing a correlation id with the removal types found. Both members are
 * get-only and set once by the constructor, which rejects a null array but accepts an empty one.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.RemovalTypes
{
    [DataContract]
    public class RemovalTypesResponse : IWithCorrelationId
    {
        public RemovalTypesResponse(Guid correlationId, RemovalType[] removalTypes)
        {
            CorrelationId = correlationId;
            RemovalTypes = removalTypes ?? throw new ArgumentNullException(nameof(removalTypes));
        }

        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; }

        [DataMember(IsRequired = true)]
        public RemovalType[] RemovalTypes { get; }
    }
}
