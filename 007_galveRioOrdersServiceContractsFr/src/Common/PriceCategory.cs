/*
 * Immutable price category that pairs a required id with an optional display name.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Common
{
    [DataContract]
    public sealed class PriceCategory
    {
        public PriceCategory(Guid id, string name)
        {
            Id = id;
            // Name is not null-checked, so a category may have no name.
            Name = name;
        }

        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        [DataMember(IsRequired = false)]
        public string Name { get; }
    }
}
