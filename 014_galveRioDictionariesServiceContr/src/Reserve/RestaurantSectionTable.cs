/*
 * Places a table on a section plan by its identifier. A Guid is a value type, so it needs no null
 * check, and an empty Guid is accepted.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.DictionariesService.Contracts.Front.Reserve
{
	[DataContract]
	public sealed class RestaurantSectionTable : RestaurantSectionObject
	{
		public RestaurantSectionTable(Guid tableId, int x, int y, int z, double angle, int width, int height)
			: base(x, y, z, angle, width, height)
		{
			TableId = tableId;
		}

		[DataMember(IsRequired = true)]
		public Guid TableId { get; }
	}
}
