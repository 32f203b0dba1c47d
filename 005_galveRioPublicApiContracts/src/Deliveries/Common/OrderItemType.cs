using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.PublicApi.Contracts.Deliveries.Common
{
	/// <summary>
	/// Известные типы в коллекциях позиций в заказе.
	/// Важно, что это не полный перечень типов, которые присылаются в API. 
	/// Поскольку возможны новые типы, нам стоит их тоже поддерживать.
	/// </summary>
	public static class OrderItemType
	{
		/// <summary>
		/// These values are capitalised, unlike the lowercase AddressType values. Compare against
		/// these constants rather than retyped literals.
		/// </summary>
		public const string Product = "Product";
		public const string Compound = "Compound";
		public const string Service = "Service";
		public const string None = "None";
		
		public static class Property
		{
			public const string Name = "type";
		}
	}
}
