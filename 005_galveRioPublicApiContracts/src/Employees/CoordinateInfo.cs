/*
 * Immutable position sample with a decimal latitude and longitude and a long server timestamp, all
 * required. CourierLocations holds an array of these.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Employees
{
	[DataContract]
	public class CoordinateInfo
	{
		public CoordinateInfo(decimal latitude, decimal longitude, long serverTimestamp)
		{
			Latitude = latitude;
			Longitude = longitude;
			ServerTimestamp = serverTimestamp;
		}

		[DataMember(IsRequired = true)]
		public decimal Latitude { get; }

		[DataMember(IsRequired = true)]
		public decimal Longitude { get; }

		[DataMember(IsRequired = true)]
		public long ServerTimestamp { get; }
	}
}
