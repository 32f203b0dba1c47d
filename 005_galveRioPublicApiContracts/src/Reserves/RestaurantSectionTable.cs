/*
 * Places one table on a section schema: the base class supplies the geometry, and this type adds
 * the id of the table drawn there, a Guid that cannot be null.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Reserves
{
    [DataContract]
    public sealed class RestaurantSectionTable : RestaurantSectionObject
    {
        public RestaurantSectionTable(
            Guid tableId,
            int x,
            int y,
            int z,
            double angle,
            int width,
            int height) : base(x, y, z, angle, width, height)
        {
            TableId = tableId;
        }

        /// <summary>
        ///		Table identifier
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid TableId { get; }
    }
}
