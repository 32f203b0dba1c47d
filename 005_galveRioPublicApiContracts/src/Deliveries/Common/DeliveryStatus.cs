using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.PublicApi.Contracts.Deliveries.Common
{
	/// <summary>
	/// Delivery order status, numbered from 1 as the orders service's ClientDeliveryStatus; Waiting, OnWay and
	/// Delivered are the numbers of DeliveryStatusForUpdate.
	/// </summary>
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum DeliveryStatus
	{
		[EnumMember]
		Unconfirmed = 1,

		[EnumMember]
		WaitCooking = 2,

		[EnumMember]
		ReadyForCooking = 3,

		[EnumMember]
		CookingStarted = 4,

		[EnumMember]
		CookingCompleted = 5,

		[EnumMember]
		Waiting = 6,

		[EnumMember]
		OnWay = 7,

		[EnumMember]
		Delivered = 8,

		[EnumMember]
		Closed = 9,

		[EnumMember]
		Cancelled = 10
	}
}
