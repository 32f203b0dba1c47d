/*
 * Copies latitude and longitude from the geolocation contract's coordinates into a new front API
 * coordinates object.
 */
using System;
using galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebAllowedDeliveryRestrictions;

namespace Brarovo.Front.Api.WebDeliveryRestrictionsPlugin.Extensions
{
    public static class CoordinatesExtensions
    {
        public static Brarovo.Front.Api.Data.Brd.WebDeliveryRestrictions.Coordinates ConvertToFrontApi(this Coordinates coordinates)
        {
            // Null input throws here, so callers with optional coordinates apply the
            // null-conditional operator first, as CheckConditionResultHelper does.
            if (coordinates == null)
                throw new ArgumentNullException("coordinates");

            return new Brarovo.Front.Api.Data.Brd.WebDeliveryRestrictions.Coordinates
            {
                Latitude = coordinates.Latitude,
                Longitude = coordinates.Longitude
            };
        }
    }
}
