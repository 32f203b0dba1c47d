using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.PublicApi.Contracts.Deliveries.Common
{
	/// <summary>
	/// Известные типы адреса для всех тех типов, у которых этот тип может быть задан.
	/// Важно, что это не полный перечень типов, которые присылаются в API. 
	/// Поскольку возможны новые типы, нам стоит их тоже поддерживать. Вместо enum'а используются строковые константы.
	/// </summary>
	public static class AddressType
	{
		/// <summary>
		/// JSON key of the discriminator. CustomerType and OrderItemType use the same key "type".
		/// </summary>
		public const string PropertyName = "type";
		public const string Legacy = "legacy";
		public const string City = "city";
	}
}
