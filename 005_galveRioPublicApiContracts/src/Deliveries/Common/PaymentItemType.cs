using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.PublicApi.Contracts.Deliveries.Common
{
	/// <summary>
	/// Известные типы платежей.
	/// Важно, что это не полный перечень типов, которые присылаются в API. 
	/// Поскольку возможны новые типы, нам стоит их тоже поддерживать.
	/// 
	/// </summary>
	public static class PaymentItemType
	{
		public const string Cash = "Cash";
		public const string Card = "Card";

		/// <summary>
		/// Referencing it raises a compiler warning, not an error. Its value stays "BraratroCard",
		/// distinct from LoyaltyCard.
		/// </summary>
		[System.Obsolete("Deprecated, use LoyaltyCard instead")]
		public const string BraratroCard = "BraratroCard";
		public const string LoyaltyCard = "LoyaltyCard";
		public const string External = "External";
		
		public static class Property
		{
			public const string Name = "paymentTypeKind";
		}
	}
	
    /// <summary>
    /// Implicit values run from Unknown 0 to Trpos 9, and inserting a member shifts every later
    /// number. Unknown is the default.
    /// </summary>
    [DataContract]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum PaymentTypeKind
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Cash,
        [EnumMember]
        Card,
        [EnumMember]
        Credit,
        [EnumMember]
        Writeoff,
        [EnumMember]
        Voucher,
        [EnumMember]
        External,
        [EnumMember]
        SmartSale,
        [EnumMember]
        Sberbank,
        [EnumMember]
        Trpos,
    }
}
