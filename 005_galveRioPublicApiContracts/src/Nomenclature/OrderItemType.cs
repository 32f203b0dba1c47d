namespace galveRio.PublicApi.Contracts.Nomenclature
{
	#pragma warning disable 1591

	using System;
	using System.Runtime.Serialization;
	using galveRio.Common.Contracts.Attributes;
	using Newtonsoft.Json.Converters;
	using Newtonsoft.Json;

	/// <summary>
	/// Тип позиции в заказе
	/// </summary>
	[Serializable]
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum OrderItemType
	{
		/// <summary>
		/// Блюдо
		/// </summary>
		[EnumMember]
		Product = 0,

		/// <summary>
		/// Составное блюдо
		/// </summary>
		[EnumMember]
		Compound = 1
	}
}
