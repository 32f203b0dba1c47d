/*
 * Binds a street and a postcode to a HousesRange that selects the houses on that street. The
 * postcode and the range must be non-null, while the street id is a plain Guid.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.DeliveryRestrictions
{
    [DataContract]
    public class DeliveryZoneAddressBinding
    {
        public DeliveryZoneAddressBinding(Guid streetId, string postcode, HousesRange houses)
        {
            StreetId = streetId;
            Postcode = postcode ?? throw new ArgumentNullException(nameof(postcode));
            Houses = houses ?? throw new ArgumentNullException(nameof(houses));
        }

        [DataMember(IsRequired = true)]
        public Guid StreetId { get; }

        [DataMember(IsRequired = true)]
        public string Postcode { get; }

        [DataMember(IsRequired = true)]
        public HousesRange Houses { get; }
    }
}
