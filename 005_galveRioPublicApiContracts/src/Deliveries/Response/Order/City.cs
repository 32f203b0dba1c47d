/*
 * Identifies a city by Guid and name, and rejects a null name at construction so that the required
 * Name member is always set.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
    [DataContract]
    public sealed class City
    {
        public City(Guid id, string name)
        {
            Id = id;
            Name = name ?? throw new ArgumentNullException(nameof(name));
        }

        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        [DataMember(IsRequired = true)]
        public string Name { get; }
    }
}
