/*
 * Geocoding result: a success flag plus latitude and longitude as doubles. All three are required
 * members, so the coordinates are serialized whatever Success holds.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Geolocation
{
	[DataContract]
	public class GeocodeResponse
	{
		public GeocodeResponse(bool success, double latitude, double longitude)
		{
			Success = success;
			Latitude = latitude;
			Longitude = longitude;
		}

		[DataMember(IsRequired = true)]
		public bool Success { get; }

		[DataMember(IsRequired = true)]
		public double Latitude { get; }

		[DataMember(IsRequired = true)]
		public double Longitude { get; }
	}
}
