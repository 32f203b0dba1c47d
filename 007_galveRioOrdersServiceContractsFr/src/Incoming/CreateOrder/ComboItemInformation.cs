/*
 * Ties an order item to a combo with three Guids: combo id, combo source id and combo group id.
 * OrderItem keeps this optional, so items outside a combo carry null.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
{
    [DataContract]
    public class ComboItemInformation
    {
        public ComboItemInformation(Guid comboId, Guid comboSourceId, Guid comboGroupId)
        {
            ComboId = comboId;
            ComboSourceId = comboSourceId;
            ComboGroupId = comboGroupId;
        }

        [DataMember(IsRequired = true)] 
        public Guid ComboId { get; }

        [DataMember(IsRequired = true)]
        public Guid ComboSourceId { get; }

        [DataMember(IsRequired = true)]
        public Guid ComboGroupId { get; }
    }
}
