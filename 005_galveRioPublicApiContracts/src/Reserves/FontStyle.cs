namespace galveRio.PublicApi.Contracts.Reserves
{
	#region Using

	using System;
	using System.Runtime.Serialization;
	using galveRio.Common.Contracts.Attributes;
	using Newtonsoft.Json.Converters;
	using Newtonsoft.Json;

	#endregion

	/// <summary>
	/// Стиль шрифта
	/// </summary>
	[Serializable]
	[DataContract]
	[Flags]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum FontStyle
	{
		#region Public

		/// <summary>
		/// Нормальный
		/// </summary>
		[EnumMember]
		Regular = 0,

		/// <summary>
		/// Полужирный
		/// </summary>
		[EnumMember]
		Bold = 0x1,

		/// <summary>
		/// Курсивный
		/// </summary>
		[EnumMember]
		Italic = 0x2,

		/// <summary>
		/// Подчеркнутый
		/// </summary>
		[EnumMember]
		Underline = 0x8,

		/// <summary>
		/// Перечеркнутый
		/// </summary>
		[EnumMember]
		Strikeout = 0x80

		#endregion
	}
}
