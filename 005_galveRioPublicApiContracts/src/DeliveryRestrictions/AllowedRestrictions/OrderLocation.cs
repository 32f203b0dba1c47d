/*
 * A required latitude and longitude pair stored as doubles, used both in restriction requests and
 * as the location returned in the response.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.DeliveryRestrictions.AllowedRestrictions
{
	[DataContract]
	public class OrderLocation
	{
		public OrderLocation(
			double latitude,
			double longitude)
		{
			Latitude = latitude;
			Longitude = longitude;
		}

		[DataMember(IsRequired = true)]
		public double Latitude { get; }

		[DataMember(IsRequired = true)]
		public double Longitude { get; }
	}
}
