using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Incoming.Reserve
{
    [DataContract]
    public class Table
    {
        /// <summary>
        /// The section identifier is not taken here.
        /// </summary>
        public Table(Guid id)
        {
            Id = id;
        }

        /// <summary>
        /// Deserialization fails when the incoming payload omits either required member.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        [DataMember(IsRequired = true)]
        public Guid RestaurantSectionId { get; }
    }
}
