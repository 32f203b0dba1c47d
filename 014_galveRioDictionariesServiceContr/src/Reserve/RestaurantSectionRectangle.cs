/*
 * Rectangle element of a section plan, made of the base placement and size plus a colour, which is
 * rejected when null.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.DictionariesService.Contracts.Front.Reserve
{
	[DataContract]
	public sealed class RestaurantSectionRectangle : RestaurantSectionObject
	{
		public RestaurantSectionRectangle(Color color, int x, int y, int z, double angle, int width, int height)
			: base(x, y, z, angle, width, height)
		{
			Color = color ?? throw new ArgumentNullException(nameof(color));
		}

		[DataMember(IsRequired = true)]
		public Color Color { get; }
	}
}
