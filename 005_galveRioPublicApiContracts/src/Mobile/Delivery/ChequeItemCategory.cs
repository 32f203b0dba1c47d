namespace galveRio.PublicApi.Contracts.Mobile.Delivery
{
	using System;
	using System.Runtime.Serialization;
	using galveRio.Common.Contracts.Attributes;
	using Newtonsoft.Json.Converters;
	using Newtonsoft.Json;

	/// <summary>
	/// Тип товара в чеке
	/// </summary>
	[Serializable]
	[DataContract]
	public enum ChequeItemCategory
	{
		/// <summary>
		/// Товар
		/// </summary>
		[EnumMember]
		Goods = 1,

		/// <summary>
		/// Подакцизный товар
		/// </summary>
		[EnumMember]
		ExcisableGoods = 2,

		/// <summary>
		/// Услуга
		/// </summary>
		[EnumMember]
		Service = 4
	}
}
