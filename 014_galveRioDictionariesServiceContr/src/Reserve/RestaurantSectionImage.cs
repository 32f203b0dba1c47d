/*
 * Image element of a section plan, made of the base placement and size plus an image URL string.
 * The string must not be null but is not checked for being a valid URL.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.DictionariesService.Contracts.Front.Reserve
{
	[DataContract]
	public sealed class RestaurantSectionImage : RestaurantSectionObject
	{
		public RestaurantSectionImage(string imageUrl, int x, int y, int z, double angle, int width, int height)
			: base(x, y, z, angle, width, height)
		{
			ImageUrl = imageUrl ?? throw new ArgumentNullException(nameof(imageUrl));
		}

		[DataMember(IsRequired = true)]
		public string ImageUrl { get; }
	}
}
