/*
 * Terminal position given as two required doubles, latitude and longitude.
 */
namespace galveRio.PublicApi.Contracts.Deliveries.Common
{
    using System.Runtime.Serialization;
    using JetBrains.Annotations;

    /// <summary>
    /// Координаты терминала.
    /// </summary>
    [DataContract]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class Coordinates
    {
        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="latitude">Широта.</param>
        /// <param name="longitude">Долгота.</param>
        public Coordinates(double latitude, double longitude)
        {
            // No range check is done, so values outside -90..90 for latitude or -180..180 for
            // longitude are stored as given. Arguments are taken latitude first, longitude second.
            this.Latitude = latitude;
            this.Longitude = longitude;
        }

        /// <summary>
        /// Широта.
        /// </summary>
        [DataMember(IsRequired = true)]
        [UsedImplicitly]
        public double Latitude { get; }

        /// <summary>
        /// Долгота.
        /// </summary>
        [DataMember(IsRequired = true)]
        [UsedImplicitly]
        public double Longitude { get; }
    }
}
