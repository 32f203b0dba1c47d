/*
 * Ties an order item to a combo through three required Guids (ComboId, ComboSourceId and GroupId),
 * all value types that the constructor stores without checks.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
    [DataContract]
    public sealed class ComboItemInformation
    {
        public ComboItemInformation(Guid comboId, Guid comboSourceId, Guid groupId)
        {
            ComboId = comboId;
            ComboSourceId = comboSourceId;
            GroupId = groupId;
        }

        [DataMember(IsRequired = true)]
        public Guid ComboId { get; }

        [DataMember(IsRequired = true)]
        public Guid ComboSourceId { get; }

        [DataMember(IsRequired = true)]
        public Guid GroupId { get; }
    }
}
