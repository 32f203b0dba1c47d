/*
 * Named delivery zone that combines an array of Coordinates points with an array of
 * DeliveryZoneAddressBinding entries. DeliveryRestrictions holds these objects in its
 * DeliveryZones array.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.DeliveryRestrictions
{
    [DataContract]
    public class DeliveryZone
    {
        public DeliveryZone(string name, Coordinates[] coordinates, DeliveryZoneAddressBinding[] addresses)
        {
            // All three arguments are checked for null and throw ArgumentNullException, but empty
            // arrays and an empty name are accepted.
            Name = name ?? throw new ArgumentNullException(nameof(name));
            Coordinates = coordinates ?? throw new ArgumentNullException(nameof(coordinates));
            Addresses = addresses ?? throw new ArgumentNullException(nameof(addresses));
        }

        [DataMember (IsRequired = true)]
        public string Name { get; }

        [DataMember(IsRequired = true)]
        public Coordinates[] Coordinates { get; }

        [DataMember(IsRequired = true)]
        public DeliveryZoneAddressBinding[] Addresses { get; }
    }
}
