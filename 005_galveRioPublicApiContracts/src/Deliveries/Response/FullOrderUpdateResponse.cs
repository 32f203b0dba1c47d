/*
 * Returns the identifier of a full order update as a single required Guid, with no correlation id
 * attached.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response
{
    [DataContract]
    public class FullOrderUpdateResponse
    {
        public FullOrderUpdateResponse(Guid updateId)
        {
            UpdateId = updateId;
        }

        [DataMember(IsRequired = true)]
        public Guid UpdateId { get; }
    }
}
