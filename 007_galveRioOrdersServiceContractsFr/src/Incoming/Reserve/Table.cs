/*
 * Describes a table in an incoming reservation as a serializable data contract that holds the
 * table's id and its restaurant section's id, both set only by the constructor.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Incoming.Reserve
{
    [DataContract]
    public class Table
    {
        /// <summary>
        /// The ids are stored without checks, so Guid.Empty is accepted.
        /// </summary>
        public Table(Guid id, Guid restaurantSectionId)
        {
            Id = id;
            RestaurantSectionId = restaurantSectionId;
        }

        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        [DataMember(IsRequired = true)]
        public Guid RestaurantSectionId { get; }
    }
}
