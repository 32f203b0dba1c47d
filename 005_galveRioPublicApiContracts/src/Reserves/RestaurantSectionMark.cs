/*
 * A text label on a section schema: the base geometry plus the text, its font and its color. The
 * constructor passes the geometry to the base first, then rejects a null text, font or color in
 * that order, so when several are null the exception names the first of the three.
 */
#region

using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

#endregion

namespace galveRio.PublicApi.Contracts.Reserves
{
    [DataContract]
    public sealed class RestaurantSectionMark : RestaurantSectionObject
    {
        public RestaurantSectionMark(string text, Font font, Color color, int x, int y, int z, double angle, int width, int height) : base(x, y, z, angle, width, height)
        {
            // An empty string is accepted; only null is refused.
            Text = text ?? throw new ArgumentNullException(nameof(text));
            Font = font ?? throw new ArgumentNullException(nameof(font));
            Color = color ?? throw new ArgumentNullException(nameof(color));
        }

        /// <summary>
        ///     Text
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Text { get; }

        /// <summary>
        ///     Font
        /// </summary>
        [DataMember(IsRequired = true)]
        public Font Font { get; }

        /// <summary>
        ///     Text color
        /// </summary>
        [DataMember(IsRequired = true)]
        public Color Color { get; }
    }
}
