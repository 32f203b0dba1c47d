/*
 * Abstract base for the elements placed on a section schema, holding integer position, z-index and
 * size plus a double rotation angle. Its protected constructor stores the six values as given,
 * with no range checks, so negative sizes or any angle pass through. Subclasses add their own
 * payload and call this constructor.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Reserves
{
    [DataContract]
    public abstract class RestaurantSectionObject
    {
        /// <summary>
        /// Protected, so only subclasses such as the table, mark, rectangle, ellipse and image
        /// elements can create one.
        /// </summary>
        protected RestaurantSectionObject(
            int x,
            int y,
            int z,
            double angle,
            int width,
            int height)
        {
            X = x;
            Y = y;
            Z = z;
            // The one non-integer value here; this type does not fix its unit.
            Angle = angle;
            Width = width;
            Height = height;
        }

        /// <summary>
        ///     Screen X
        /// </summary>
        [DataMember(IsRequired = true)]
        public int X { get; }

        /// <summary>
        ///     Screen Y
        /// </summary>
        [DataMember(IsRequired = true)]
        public int Y { get; }

        /// <summary>
        ///     Z-index
        /// </summary>
        [DataMember(IsRequired = true)]
        public int Z { get; }

        /// <summary>
        ///     Angle
        /// </summary>
        [DataMember(IsRequired = true)]
        public double Angle { get; }

        /// <summary>
        ///     Horizontal size
        /// </summary>
        [DataMember(IsRequired = true)]
        public int Width { get; }

        /// <summary>
        ///     Vertical size
        /// </summary>
        [DataMember(IsRequired = true)]
        public int Height { get; }
    }
}
