using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.PublicApi.Contracts.Discounts
{
	/// <summary>
	/// Only Percent is numbered. FlexibleSum and FixedSum follow as 2 and 3, and 0 is not a member.
	/// </summary>
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum DiscountCardMode
	{
		/// <summary>
		/// Скидка в процентах - берется процент от суммы заказа
		/// </summary>
		[EnumMember]
		Percent = 1,
		/// <summary>
		/// Гибкая скидка - пользователь вводит сумму на клиенте, но если она меньше минимальной, то вычитается минимальная
		/// </summary>
		[EnumMember]
		FlexibleSum,
		/// <summary>
		/// Фиксированная скидка - сумма скидки вычитается из суммы заказа в любом случае.
		/// </summary>
		[EnumMember]
		FixedSum
	}
}
