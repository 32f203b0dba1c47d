/*
 * A rectangle drawn on a section schema. Position, layering, rotation and size come from the base
 * class, and this type adds a required color that must not be null.
 */
#region

using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

#endregion

namespace galveRio.PublicApi.Contracts.Reserves
{
    [DataContract]
    public sealed class RestaurantSectionRectangle : RestaurantSectionObject
    {
        public RestaurantSectionRectangle(Color color, int x, int y, int z, double angle, int width, int height) :
            base(x, y, z, angle, width, height)
        {
            Color = color ?? throw new ArgumentNullException(nameof(color));
        }

        [DataMember(IsRequired = true)]
        public Color Color { get; }
    }
}
