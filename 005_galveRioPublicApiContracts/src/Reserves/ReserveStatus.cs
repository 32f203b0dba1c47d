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
	/// Статус резерва
	/// </summary>
	[Serializable]
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum ReserveStatus
	{
		#region Public

		/// <summary>
		/// Новый
		/// </summary>
		[EnumMember]
		New = 0,

		/// <summary>
		/// В процессе
		/// </summary>
		[EnumMember]
		Started = 1,

		/// <summary>
		/// Завершен
		/// </summary>
		[EnumMember]
		Closed = 2

		#endregion

	}
}
