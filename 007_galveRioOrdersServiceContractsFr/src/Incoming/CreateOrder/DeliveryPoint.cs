/*
 * Where an order is delivered: coordinates, an address, an external cartography id and a free
 * comment. Each of these is optional on its own.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using galveRio.OrdersService.Contracts.Front.Exceptions;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
{
    [DataContract]
    public class DeliveryPoint
    {
        public DeliveryPoint([CanBeNull] Coordinates coordinates, [CanBeNull] Address address,
            [CanBeNull] string externalCartographyId, [CanBeNull] string comment)
        {
            // At least one of coordinates, address or external id must be given. With only a
            // comment, or nothing at all, the constructor throws DeliveryPointException. An empty
            // id string counts as given, since only null is checked.
            if (address == null && coordinates == null && externalCartographyId == null)
            {
                throw new DeliveryPointException();
            }

            Coordinates = coordinates;
            Address = address;
            ExternalCartographyId = externalCartographyId;
            Comment = comment;
        }

        [CanBeNull]
        [DataMember(IsRequired = false)]
        public Coordinates Coordinates { get; }

        [CanBeNull]
        [DataMember(IsRequired = false)]
        public Address Address { get; }
        
        [CanBeNull]
        [DataMember(IsRequired = false)]
        public string ExternalCartographyId { get; }
        
        [CanBeNull]
        [DataMember(IsRequired = false)]
        public string Comment { get; }
    }
}
