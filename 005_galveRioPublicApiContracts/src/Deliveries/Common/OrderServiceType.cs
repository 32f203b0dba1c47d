using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.PublicApi.Contracts.Deliveries.Common
{
	/// <summary>
	/// Numbered Common 0, courier 1, pickup 2. The other OrderServiceType enums number these
	/// differently, so convert by name.
	/// </summary>
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum OrderServiceType
	{
		/// <summary>
		/// Обычный заказ
		/// </summary>
		[EnumMember]
		Common = 0,
		
		/// <summary>
		/// Доставка курьером
		/// </summary>
		[EnumMember]
		DeliveryByCourier = 1,
		
		/// <summary>
		/// Самовывоз
		/// </summary>
		[EnumMember]
		DeliveryByClient = 2,
	}
}
