/*
 * Street reference in an address, given by a classifier string, a Guid, a name and a city, all
 * optional. No combination is required, so a Street with every field null is accepted and still
 * passes Address's null check.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
{
    [DataContract]
    public sealed class Street
    {
        public Street([CanBeNull] string classifierId, Guid? id, [CanBeNull] string name, [CanBeNull] string city)
        {
            ClassifierId = classifierId;
            Id = id;
            Name = name;
            City = city;
        }
        
        [CanBeNull]
        [DataMember(IsRequired = false)]
        public string ClassifierId { get; }
        
        [DataMember(IsRequired = false)]
        public Guid? Id { get; }
        
        [CanBeNull]
        [DataMember(IsRequired = false)]
        public string Name { get; }
        
        [CanBeNull]
        [DataMember(IsRequired = false)]
        public string City { get; }
    }
}
