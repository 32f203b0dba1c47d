using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	/// Информация о гостях
	/// </summary>
	[DataContract]
	public sealed class GuestsInfo
	{
		/// <summary>
		/// Создаёт экземпляр класса <see cref="GuestsInfo"/>
		/// </summary>
		/// <param name="count">Количество гостей</param>
		/// <param name="isSplitBetweenPersons">Разделить заказ между гостями</param>
		public GuestsInfo(uint count, bool isSplitBetweenPersons)
		{
			// Count is unsigned, so a negative guest count cannot be represented; zero is
			// accepted.
			Count = count;
			IsSplitBetweenPersons = isSplitBetweenPersons;
		}

		/// <summary>
		/// Количество гостей
		/// </summary>
		[DataMember(IsRequired = true)]
		public uint Count { get; }

		/// <summary>
		/// Разделить заказ между гостями
		/// </summary>
		[DataMember(IsRequired = true)]
		public bool IsSplitBetweenPersons { get; }
	}
}
