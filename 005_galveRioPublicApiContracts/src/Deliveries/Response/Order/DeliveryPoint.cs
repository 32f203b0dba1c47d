/*
 * Locates a delivery by coordinates, by an address or by both, and adds an optional external
 * cartography id and comment.
 */
using galveRio.PublicApi.Contracts.Deliveries.Common;
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
    [DataContract]
    public class DeliveryPoint
    {
        public DeliveryPoint(Coordinates coordinates, Address address, string externalCartographyId, string comment)
        {
            // At least one of the two locators must be present, so passing only an Address with
            // null Coordinates is valid. When both are null, the exception names coordinates, even
            // though supplying either argument would satisfy the check.
            if (address == null && coordinates == null)
            {
                throw new ArgumentNullException(nameof(coordinates), "Coordinates or address is required.");
            }

            Coordinates = coordinates;
            Address = address;
            ExternalCartographyId = externalCartographyId;
            Comment = comment;
        }

        [DataMember(IsRequired = false)]
        public Coordinates Coordinates { get; }

        [DataMember(IsRequired = false)]
        public Address Address { get; }

        [DataMember(IsRequired = false)]
        public string ExternalCartographyId { get; }

        [DataMember(IsRequired = false)]
        public string Comment { get; }
    }
}
