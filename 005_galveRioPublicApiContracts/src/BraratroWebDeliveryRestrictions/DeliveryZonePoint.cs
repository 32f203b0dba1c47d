/*
 * Immutable pair of required double latitude and longitude, used as the element type of
 * ZoneProperties.Coordinates.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.BraratroWebDeliveryRestrictions
{
	[DataContract]
	public class DeliveryZonePoint
	{
		public DeliveryZonePoint(double latitude, double longitude)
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
