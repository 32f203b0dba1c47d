using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Reserve
{
	/// <summary>
	/// Стол
	/// </summary>
	[DataContract]
	public class Table
	{
		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="id">Идентификатор</param>
		/// <param name="restaurantSectionId">Зона</param>
		public Table(Guid id, Guid restaurantSectionId)
		{
			// Both ids are required members, so an empty Guid is still written and accepted;
			// nothing here rejects it.
			Id = id;
			RestaurantSectionId = restaurantSectionId;
		}

		/// <summary>
		/// Идентификатор
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		/// <summary>
		/// id зоны
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid RestaurantSectionId { get; }
	}
}
