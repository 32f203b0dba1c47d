using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	/// Статус заказа; same members and numbers as the public API's OrderStatus.
	/// </summary>
	[DataContract]
	public enum OrderStatus
	{
		/// <summary>
		/// Новый
		/// </summary>
		[EnumMember]
		New = 0,

		/// <summary>
		/// К оплате
		/// </summary>
		[EnumMember]
		Bill = 1,

		/// <summary>
		/// Закрыт
		/// </summary>
		[EnumMember]
		Closed = 2,

		/// <summary>
		/// Удален
		/// </summary>
		[EnumMember]
		Deleted = 3
	}
}
