/*
 * An image element of a section schema that carries only the base geometry; the constructor
 * forwards every argument and adds no data of its own.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Reserves
{
    [DataContract]
    public sealed class RestaurantSectionImage : RestaurantSectionObject
    {
        public RestaurantSectionImage(
            int x,
            int y,
            int z,
            double angle,
            int width,
            int height) : base(x, y, z, angle, width, height)
        {
            
        }
    }
}
