/*
 * Request that reports courier positions for one organization. AddLocationsRequest holds an array
 * of CourierLocation, and each CourierLocation pairs a courier id with an array of timestamped
 * Location points. All three types are immutable once built. None of the constructors checks its
 * arguments, so null arrays are kept as given.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Employees.AddLocations
{
    [DataContract]
    public class AddLocationsRequest : IByOrganization
    {
        public AddLocationsRequest(Guid organizationId, CourierLocation[] courierLocations)
        {
            OrganizationId = organizationId;
            CourierLocations = courierLocations;
        }
  
        /// <summary>
        /// Идентификатор организации
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; }
  
        /// <summary>
        /// Локации курьеров
        /// </summary>
        [DataMember(IsRequired = true)]
        public CourierLocation[] CourierLocations { get; }
    }
  
    /// <summary>
    /// Groups the points of one courier under its CourierId.
    /// </summary>
    [DataContract]
    public class CourierLocation
    {
        public CourierLocation(Guid courierId, Location[] locations)
        {
            CourierId = courierId;
            Locations = locations;
        }
  
        /// <summary>
        /// Идентификатор курьера
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid CourierId { get; } 
  
        /// <summary>
        /// Локация
        /// </summary>
        [DataMember(IsRequired = true)]
        public Location[] Locations { get; }
    }

    /// <summary>
    /// Location uses decimal coordinates, unlike the double pair in Coordinates, so moving values
    /// between the two types needs an explicit conversion.
    /// </summary>
    [DataContract]
    public class Location
    {
        /// <summary>
        /// The DateTime is stored exactly as passed, with whatever Kind it carries, and no
        /// conversion to UTC happens here.
        /// </summary>
        public Location(decimal latitude, decimal longitude, DateTime dateTime)
        {
            Latitude = latitude;
            Longitude = longitude;
            DateTime = dateTime;
        }
  
        /// <summary>
        /// Широта
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal Latitude { get; }
  
        /// <summary>
        /// Долгота
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal Longitude { get; }
  
        /// <summary>
        /// Дата и время для точки
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime DateTime { get; }
    }
}
