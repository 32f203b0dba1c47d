namespace galveRio.PublicApi.Contracts.PaymentTypes
{
	using System;
	using System.Runtime.Serialization;
	using galveRio.Common.Contracts.Attributes;
	using Newtonsoft.Json.Converters;
	using Newtonsoft.Json;

	/// <summary>
	/// Тип обработки платежа
	/// </summary>
	[Serializable]
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum PaymentProcessingType
	{
		/// <summary>
		/// Внешняя оплата
		/// </summary>
		[EnumMember]
		External = 1,

		/// <summary>
		/// Внутренняя оплата
		/// </summary>
		[EnumMember]
		Internal = 2,

		/// <summary>
		/// Внешняя и внутренняя оплата
		/// </summary>
		[EnumMember]
		Both = 3
	}

	/// <summary>
	/// Zero is Unknown, so an unset kind maps to Unknown instead of a real payment kind.
	/// </summary>
	[Serializable]
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum PaymentTypeKind
	{
		[EnumMember]
		Unknown = 0,

		[EnumMember]
		Cash = 1,

		[EnumMember]
		Card = 2,

		[EnumMember]
		Credit = 3,

		[EnumMember]
		Writeoff = 4,

		[EnumMember]
		Voucher = 5,

		[EnumMember]
		External = 6,

		/// <summary>
		/// External here is 6, unlike PaymentProcessingType.External which is 1; the two enums do
		/// not share numbers.
		/// </summary>
		[EnumMember]
		BraratroCard = 7
	}
}
