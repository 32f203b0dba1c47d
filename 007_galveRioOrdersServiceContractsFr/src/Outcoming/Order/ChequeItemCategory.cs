using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	/// Тип товара в чеке; same members and numbers as the public API's ChequeItemCategory.
	/// </summary>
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
