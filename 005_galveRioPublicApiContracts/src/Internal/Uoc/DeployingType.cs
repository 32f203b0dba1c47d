namespace galveRio.PublicApi.Contracts.Internal.Uoc
{
	using System;
	using System.Runtime.Serialization;
	using Newtonsoft.Json.Converters;
	using Newtonsoft.Json;

	/// <summary>
	/// Типы поставки
	/// </summary>
	[Serializable]
	[DataContract]
	public enum DeployingType
	{
		/// <summary>
		/// braratroNano
		/// </summary>
		[EnumMember]
		BraratroNano = 0
	}
}
