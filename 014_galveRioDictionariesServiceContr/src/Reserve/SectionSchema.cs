/*
 * Full drawing of one restaurant section, made of its identifier, its overall width and height,
 * and one array per element kind: marks, images, tables, rectangles and ellipses. A null array is
 * rejected but an empty one is accepted, so a section with no ellipses passes an empty array. The
 * arrays are stored as given, and the elements inside them are not checked for null.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.DictionariesService.Contracts.Front.Reserve
{
	[DataContract]
	public class SectionSchema
	{
		public SectionSchema(Guid restaurantSectionId, int width, int height, RestaurantSectionMark[] markElements, RestaurantSectionImage[] imageElements,
			RestaurantSectionTable[] tableElements, RestaurantSectionRectangle[] rectangleElements, RestaurantSectionEllipse[] ellipseElements)
		{
			RestaurantSectionId = restaurantSectionId;
			Width = width;
			Height = height;
			// The null checks run in parameter order, so when several arrays are null the
			// exception names the earliest one.
			MarkElements = markElements ?? throw new ArgumentNullException(nameof(markElements));
			ImageElements = imageElements ?? throw new ArgumentNullException(nameof(imageElements));
			TableElements = tableElements ?? throw new ArgumentNullException(nameof(tableElements));
			RectangleElements = rectangleElements ?? throw new ArgumentNullException(nameof(rectangleElements));
			EllipseElements = ellipseElements ?? throw new ArgumentNullException(nameof(ellipseElements));
		}

		[DataMember(IsRequired = true)]
		public Guid RestaurantSectionId { get; }

		[DataMember(IsRequired = true)]
		public int Width { get; }

		[DataMember(IsRequired = true)]
		public int Height { get; }

		[DataMember(IsRequired = true)]
		public RestaurantSectionMark[] MarkElements { get; }

		[DataMember(IsRequired = true)]
		public RestaurantSectionImage[] ImageElements { get; }

		[DataMember(IsRequired = true)]
		public RestaurantSectionTable[] TableElements { get; }

		[DataMember(IsRequired = true)]
		public RestaurantSectionRectangle[] RectangleElements { get; }

		[DataMember(IsRequired = true)]
		public RestaurantSectionEllipse[] EllipseElements { get; }
	}
}
