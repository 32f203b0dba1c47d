/*
 * Abstract base shared by every kind of section plan element. It holds the X, Y and Z coordinates,
 * a rotation angle, a width and a height, all stored without any check.
 */
using System.Runtime.Serialization;

namespace galveRio.DictionariesService.Contracts.Front.Reserve
{
	[DataContract]
	public abstract class RestaurantSectionObject
	{
		/// <summary>
		/// Negative or zero sizes and any angle value are accepted exactly as given.
		/// </summary>
		protected RestaurantSectionObject(int x, int y, int z, double angle, int width, int height)
		{
			X = x;
			Y = y;
			Z = z;
			Angle = angle;
			Width = width;
			Height = height;
		}

		[DataMember(IsRequired = true)]
		public int X { get; }

		[DataMember(IsRequired = true)]
		public int Y { get; }

		[DataMember(IsRequired = true)]
		public int Z { get; }

		[DataMember(IsRequired = true)]
		public double Angle { get; }

		[DataMember(IsRequired = true)]
		public int Width { get; }

		[DataMember(IsRequired = true)]
		public int Height { get; }
	}
}
