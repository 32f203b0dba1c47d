/*
 * Immutable data-contract link from an order item to a combo, made of three Guids: the combo, its
 * source and the combo group.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
    [DataContract]
    public sealed class ComboItemInformation
    {
        /// <summary>
        /// All three arguments are value types, so no null checks are needed and each is stored as
        /// passed.
        /// </summary>
        public ComboItemInformation(Guid comboId, Guid comboSourceId, Guid groupId)
        {
            ComboId = comboId;
            ComboSourceId = comboSourceId;
            GroupId = groupId;
        }

        /// <summary>
        /// Id комбо
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid ComboId { get; }

        /// <summary>
        /// Id комбо-источника
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid ComboSourceId { get; }

        /// <summary>
        /// Id группы комбо
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid GroupId { get; }
    }
}
