namespace galveRio.PublicApi.Contracts.WebHooks
{
	#pragma warning disable 1591

	using System;
	using System.Runtime.Serialization;
	using galveRio.Common.Contracts.Attributes;
	using Newtonsoft.Json.Converters;
	using Newtonsoft.Json;

	/// <summary>
	/// Тип события по вебхуку 1.0
	/// </summary>
	[Serializable]
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum WebHookEventType
	{
		#region Delivery

		/// Для заказов на доставку

		/// <summary>
		/// Создание и обновление заказа на доставку
		/// </summary>
		[EnumMember]
		DeliveryOrderUpdate = 0,

		/// <summary>
		/// Ошибка при создании или обновлении заказа на доставку
		/// </summary>
		[EnumMember]
		DeliveryOrderError = 1,


		#endregion

		#region Reserves

		/// Для резервов на столы

		/// <summary>
		/// Создание и обновление резерва
		/// </summary>
		[EnumMember]
		ReserveUpdate = 2,

		/// <summary>
		/// Ошибка при создании или обновлении резерва
		/// </summary>
		[EnumMember]
		ReserveError = 3,

		#endregion

		#region Table-orders

		/// Для заказов в зал

		/// <summary>
		/// Создание и обновление заказа в зал
		/// </summary>
		[EnumMember]
		TableOrderUpdate = 4,

		/// <summary>
		/// Ошибка при создании или обновлении заказа
		/// </summary>
		[EnumMember]
		TableOrderError = 5,

		#endregion

		/// <summary>
		/// Обновление стоп-листов
		/// </summary>
		[EnumMember]
		StopListUpdate = 6,

		/// <summary>
		/// Создание/закрытие внесения/забора/чаевых+, создание/закрытие смены, отмена чаевых+
		/// </summary>
		[EnumMember]
		PersonalShift = 7,

		/// <summary>
		/// Состав кухонного блока
		/// </summary>
		[EnumMember]
		KitchenOrderUpdate = 8,

		/// <summary>
		/// Обновление из номенклатуры
		/// </summary>
		[EnumMember]
		NomenclatureUpdate = 9
	}
}
