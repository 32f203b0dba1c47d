/*
 * Describes one table by its own identifier, the identifier of the section it belongs to, a
 * number, a display name and a seating capacity.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.DictionariesService.Contracts.Front.Reserve
{
	[DataContract]
	public class Table
	{
		public Table(Guid id, Guid restaurantSectionId, int number, string name, int seatingCapacity)
		{
			Id = id;
			RestaurantSectionId = restaurantSectionId;
			Number = number;
			// Only the name is checked. The number and seating capacity accept zero or negative
			// values, and both Guids accept the empty value.
			Name = name ?? throw new ArgumentNullException(nameof(name));
			SeatingCapacity = seatingCapacity;
		}

		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		[DataMember(IsRequired = true)]
		public Guid RestaurantSectionId { get; }

		[DataMember(IsRequired = true)]
		public int Number { get; }

		[DataMember(IsRequired = true)]
		public string Name { get; }

		[DataMember(IsRequired = true)]
		public int SeatingCapacity { get; }
	}
}
