/*
 * Text label on a section plan, made of the base placement and size plus the text, its font and
 * its colour.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.DictionariesService.Contracts.Front.Reserve
{
	[DataContract]
	public sealed class RestaurantSectionMark : RestaurantSectionObject
	{
		public RestaurantSectionMark(string text, Font font, Color color, int x, int y, int z, double angle, int width, int height)
			: base(x, y, z, angle, width, height)
		{
			// Text, font and colour are null-checked in that order, so a call with several nulls
			// reports the text first.
			Text = text ?? throw new ArgumentNullException(nameof(text));
			Font = font ?? throw new ArgumentNullException(nameof(font));
			Color = color ?? throw new ArgumentNullException(nameof(color));
		}

		[DataMember(IsRequired = true)]
		public string Text { get; }

		[DataMember(IsRequired = true)]
		public Font Font { get; }

		[DataMember(IsRequired = true)]
		public Color Color { get; }
	}
}
