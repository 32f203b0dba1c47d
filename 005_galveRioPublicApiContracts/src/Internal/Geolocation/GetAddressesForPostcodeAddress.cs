/*
 * One address candidate returned for a postcode: city, street and building text plus a coordinate
 * pair.
 */
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.Internal.Geolocation
{
	[DataContract]
	public class GetAddressesForPostcodeAddress
	{
		public GetAddressesForPostcodeAddress(
			[CanBeNull] string city,
			[CanBeNull] string street,
			[CanBeNull] string building,
			decimal latitude,
			decimal longitude)
		{
			City = city;
			Street = street;
			Building = building;
			// These coordinates are decimal, unlike the double pair in GeocodeResponse, so moving
			// values between the two types needs an explicit cast.
			Latitude = latitude;
			Longitude = longitude;
		}

		[DataMember(IsRequired = true)]
		public string City { get; }

		[DataMember(IsRequired = true)]
		public string Street { get; }

		[DataMember(IsRequired = true)]
		public string Building { get; }

		[DataMember(IsRequired = true)]
		public decimal Latitude { get; }

		[DataMember(IsRequired = true)]
		public decimal Longitude { get; }
	}
}
