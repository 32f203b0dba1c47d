#pragma warning disable 1591

namespace galveRio.PublicApi.Contracts.Organizations
{
	using System;
	using System.Runtime.Serialization;
	using galveRio.Common.Contracts.Attributes;
	using Newtonsoft.Json.Converters;
	using Newtonsoft.Json;

	/// <summary>
	/// Format type for address
	/// </summary>
	[Serializable]
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum AddressFormatType
	{
		/// <summary>
		/// Classic format (Russia)
		/// </summary>
		[EnumMember]
		Legacy = 0,

		/// <summary>
		/// Simple city format (Russia)
		/// </summary>
		[EnumMember]
		City = 1,

		/// <summary>
		/// International full format
		/// </summary>
		[EnumMember]
		International = 2,

		/// <summary>
		/// International no postcode format
		/// </summary>
		[EnumMember]
		IntNoPostcode = 3
	}
}
