/*
 * Describes the drawing of one restaurant section: its canvas width and height, the element arrays
 * grouped by kind, a revision number and a deleted flag. The constructor rejects null for the
 * mark, table, rectangle and ellipse arrays, but it stores the image array as given, so
 * ImageElements may be null. ImageElements also has JsonIgnore and no DataMember, so it is left
 * out of both Newtonsoft.Json output and the data contract.
 */
#region

using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Newtonsoft.Json;

#endregion

namespace galveRio.PublicApi.Contracts.Reserves
{
    [DataContract]
    public class SectionSchema
    {
        public SectionSchema(
            int width,
            int height,
            RestaurantSectionMark[] markElements,
            RestaurantSectionImage[] imageElements,
            RestaurantSectionTable[] tableElements,
            RestaurantSectionRectangle[] rectangleElements,
            RestaurantSectionEllipse[] ellipseElements,
            long revision,
            bool isDeleted)
        {
            Width = width;
            Height = height;
            // Null checks run in parameter order, so when several arrays are null the exception
            // names the first of mark, table, rectangle and ellipse. Empty arrays pass.
            MarkElements = markElements ?? throw new ArgumentNullException(nameof(markElements));
            // The image array is the one array allowed to be null.
            ImageElements = imageElements;
            TableElements = tableElements ?? throw new ArgumentNullException(nameof(tableElements));
            RectangleElements = rectangleElements ?? throw new ArgumentNullException(nameof(rectangleElements));
            EllipseElements = ellipseElements ?? throw new ArgumentNullException(nameof(ellipseElements));
            // Revision and IsDeleted are stored as given; a schema marked deleted still has to
            // supply its non-null element arrays.
            Revision = revision;
            IsDeleted = isDeleted;
        }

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

        /// <summary>
        ///     Text objects
        /// </summary>
        [DataMember(IsRequired = true)]
        public RestaurantSectionMark[] MarkElements { get; }

        /// <summary>
        ///     Image objects
        /// </summary>
        [JsonIgnore]
        public RestaurantSectionImage[] ImageElements { get; }

        /// <summary>
        ///     Table objects
        /// </summary>
        [DataMember(IsRequired = true)]
        public RestaurantSectionTable[] TableElements { get; }

        /// <summary>
        ///     Closed polyline objects (rectangles)
        /// </summary>
        [DataMember(IsRequired = true)]
        public RestaurantSectionRectangle[] RectangleElements { get; }

        /// <summary>
        ///     Closed polyline objects (no text)
        /// </summary>
        [DataMember(IsRequired = true)]
        public RestaurantSectionEllipse[] EllipseElements { get; }

        /// <summary>
        ///     Revision for incremental update
        /// </summary>
        [DataMember(IsRequired = true)]
        public long Revision { get; }

        /// <summary>
        ///     Whether schema is deleted. Always false in case of LiveSchemasForPendingReservesData
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool IsDeleted { get; }
    }
}
