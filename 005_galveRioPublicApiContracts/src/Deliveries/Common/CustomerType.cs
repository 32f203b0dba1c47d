using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.PublicApi.Contracts.Deliveries.Common
{
	/// <summary>
	/// Известные типы гостей для всех тех типов, у которых этот тип может быть задан.
	/// Важно, что это не полный перечень типов, которые присылаются в API. 
	/// Поскольку возможны новые типы, нам стоит их тоже поддерживать. Вместо enum'а используются строковые константы.
	/// </summary>
	public static class CustomerType
	{
		/// <summary>
		/// Anonymous travels as "one-time", not as its member name, so compare payloads against the
		/// constant. Same key as AddressType.PropertyName.
		/// </summary>
		public const string PropertyName = "type";
		/// <summary>
		/// Гость, которого не удалось получить по номеру телефона из БД braratroCloud; полные его данные содержатся в самой сущности заказа
		/// </summary>
		public const string Anonymous = "one-time";
		/// <summary>
		/// Гость, полные данные о котором можно получить в braratroCloud по его идентификатору
		/// </summary>
		public const string Regular = "regular";
	}
}
