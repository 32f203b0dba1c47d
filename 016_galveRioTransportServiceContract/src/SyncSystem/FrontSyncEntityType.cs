/*
 * Front entity kinds used in event subscriptions; unlike RmsSyncEntityType, this enum has no JSON
 * string converter.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.TransportService.Contracts.SyncSystem
{
	[DataContract]
	public enum FrontSyncEntityType
	{
		[EnumMember]
		DeliveryOrders,

		[EnumMember]
		Rides,

		[EnumMember]
		KitchenOrders
	}
}
