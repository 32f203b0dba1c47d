/*
 * Street record returned by lookups by id. Besides its own id and optional classifier id, it
 * carries the owning city's id and name and the street name.
 */
namespace galveRio.PublicApi.Contracts.Address
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class StreetById
    {
        public StreetById(Guid id, string classifierId, Guid cityId, string cityName, string streetName)
        {
            Id = id;
            ClassifierId = classifierId;
            CityId = cityId;
            // CityName and StreetName are the only arguments checked for null. ClassifierId may be
            // null, which matches its optional data member.
            CityName = cityName ?? throw new ArgumentNullException(nameof(cityName));
            StreetName = streetName ?? throw new ArgumentNullException(nameof(streetName));
        }

        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        [DataMember(IsRequired = false)]
        public string ClassifierId { get; }

        [DataMember(IsRequired = true)]
        public Guid CityId { get; }

        [DataMember(IsRequired = true)]
        public string CityName { get; }

        [DataMember(IsRequired = true)]
        public string StreetName { get; }
    }
}
