using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	/// Статус позиции заказа; same members and numbers as the public API's OrderItemStatus.
	/// </summary>
	[DataContract]
	public enum OrderItemStatus
	{
		/// <summary>
		/// Новый, только что добавленный
		/// </summary>
		[EnumMember]
		Added = 0,

		/// <summary>
		/// Отпечатан на принтер заказа
		/// </summary>
		[EnumMember]
		PrintedNotCooking = 1,

		/// <summary>
		/// Позиция заказа готовится
		/// </summary>
		[EnumMember]
		CookingStarted = 2,

		/// <summary>
		/// Позиция заказа приготовлена
		/// </summary>
		[EnumMember]
		CookingCompleted = 3,

		/// <summary>
		/// Выдано
		/// </summary>
		[EnumMember]
		Served = 4
	}
}
