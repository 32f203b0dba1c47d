/*
 * Immutable delivery address sent with a new order. Only the street is required; every other part,
 * from postal index to door phone and region Guid, may be null. Values are set once in the
 * constructor and exposed through get-only properties marked for the data contract.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
{
    [DataContract]
    public sealed class Address
    {
        public Address([NotNull] Street street, [CanBeNull] string index, [CanBeNull] string house,
            [CanBeNull] string building, [CanBeNull] string flat, [CanBeNull] string entrance,
            [CanBeNull] string floor, [CanBeNull] string doorphone, [CanBeNull] Guid? regionId)
        {
            // A null street throws ArgumentNullException, so Street is never null after
            // construction. The Street object itself may still have all four of its fields null.
            Street = street ?? throw new ArgumentNullException(nameof(street));
            Index = index;
            House = house;
            Building = building;
            Flat = flat;
            Entrance = entrance;
            Floor = floor;
            Doorphone = doorphone;
            RegionId = regionId;
        }
        
        [NotNull]
        [DataMember(IsRequired = true)]
        public Street Street { get; }

        [CanBeNull]
        [DataMember(IsRequired = false)]
        public string Index { get; }

        [CanBeNull]
        [DataMember(IsRequired = false)]
        public string House { get; }

        [CanBeNull]
        [DataMember(IsRequired = false)]
        public string Building { get; }

        [CanBeNull]
        [DataMember(IsRequired = false)]
        public string Flat { get; }

        [CanBeNull]
        [DataMember(IsRequired = false)]
        public string Entrance { get; }
    
        [CanBeNull]
        [DataMember(IsRequired = false)]
        public string Floor { get; }

        [CanBeNull]
        [DataMember(IsRequired = false)]
        public string Doorphone { get; }
        
        [CanBeNull]
        [DataMember(IsRequired = false)]
        public Guid? RegionId { get; }
    }
}
