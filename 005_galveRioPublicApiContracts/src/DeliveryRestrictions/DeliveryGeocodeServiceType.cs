/*
 * Geocoding providers for delivery restrictions, numbered 1 to 4; JSON carries them as numbers.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.DeliveryRestrictions
{
	[DataContract]
	public enum DeliveryGeocodeServiceType
	{
		[EnumMember]
		Yandex = 1,

		[EnumMember]
		Google = 2,

		[EnumMember]
		OpenStreetMap = 3,

		[EnumMember]
		TwoGis = 4,
	}
}
