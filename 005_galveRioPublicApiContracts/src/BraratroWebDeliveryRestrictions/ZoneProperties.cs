/*
 * Immutable zone geometry: a required array of DeliveryZonePoint coordinates and an optional
 * integer radius that is omitted from output when null.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.BraratroWebDeliveryRestrictions
{
	[DataContract]
	public class ZoneProperties
	{
		public ZoneProperties(DeliveryZonePoint[] coordinates, int? radius)
		{
			Coordinates = coordinates;
			Radius = radius;
		}

		[DataMember(IsRequired = true)]
		public DeliveryZonePoint[] Coordinates { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public int? Radius { get; }
	}
}
