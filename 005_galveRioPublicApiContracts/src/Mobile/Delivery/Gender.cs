namespace galveRio.PublicApi.Contracts.Mobile.Delivery
{
	using System;
	using System.Runtime.Serialization;
	using galveRio.Common.Contracts.Attributes;
	using Newtonsoft.Json.Converters;
	using Newtonsoft.Json;

	/// <summary>
	/// Пол
	/// </summary>
	[Serializable]
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum Gender
	{
		/// <summary>
		/// Не указывается
		/// </summary>
		[EnumMember]
		NotSpecified = 0,

		/// <summary>
		/// Мужской
		/// </summary>
		[EnumMember]
		Male = 1,

		/// <summary>
		/// Женский
		/// </summary>
		[EnumMember]
		Female = 2
	}
}
