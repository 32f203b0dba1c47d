namespace galveRio.PublicApi.Contracts.Reserves
{
	#pragma warning disable 1591

	using System;
	using System.Runtime.Serialization;
	using galveRio.Common.Contracts.Attributes;
	using Newtonsoft.Json.Converters;
	using Newtonsoft.Json;

	/// <summary>
	/// Причина отмены резерва
	/// </summary>
	[Serializable]
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum ReserveCancelReason
	{
		/// <summary>
		/// Клиент не пришел
		/// </summary>
		[EnumMember]
		ClientNotAppeared = 0,

		/// <summary>
		/// Клиент отказался
		/// </summary>
		[EnumMember]
		ClientRefused = 1,

		/// <summary>
		/// Другое
		/// </summary>
		[EnumMember]
		Other = 2
	}
}
