/*
 * Address suggestion holding a full text value and its parsed parts: postcode, country and city,
 * optional coordinates, and optional street-level fields. The constructor stores every argument as
 * given, with no null checks.
 */
namespace galveRio.PublicApi.Contracts.AddressHints
{
    using System.Runtime.Serialization;

    [DataContract]
    public class AddressHint
    {
        public AddressHint(string value, string postcode, string country, string city, decimal? latitude, decimal? longitude, string street, string house, string building, string line1, string line2)
        {
            Value = value;
            Postcode = postcode;
            Country = country;
            City = city;
            Latitude = latitude;
            Longitude = longitude;
            Street = street;
            House = house;
            Building = building;
            Line1 = line1;
            Line2 = line2;
        }

        [DataMember(IsRequired = true)]
        public string Value { get; }

        [DataMember(IsRequired = true)]
        public string Postcode { get; }

        [DataMember(IsRequired = true)]
        public string Country { get; }

        [DataMember(IsRequired = true)]
        public string City { get; }

        /// <summary>
        /// Latitude and longitude are nullable decimals, so a hint without a located point still
        /// carries its text fields.
        /// </summary>
        [DataMember(IsRequired = false)]
        public decimal? Latitude { get; }

        [DataMember(IsRequired = false)]
        public decimal? Longitude { get; }

        /// <summary>
        /// With EmitDefaultValue = false, a null value here and in the next four members is left
        /// out of the serialized output rather than written as null.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string Street { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string House { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string Building { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string Line1 { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string Line2 { get; }
    }
}
