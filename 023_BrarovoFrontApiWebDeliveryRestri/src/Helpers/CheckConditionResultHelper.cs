/*
 * Builds CheckConditionResult values for an allowed or a rejected delivery check, filling the text
 * fields with empty strings and converting optional geolocation coordinates to the front API type.
 */
using galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebAllowedDeliveryRestrictions;
using Brarovo.Front.Api.Data.Brd.WebDeliveryRestrictions;
using Brarovo.Front.Api.WebDeliveryRestrictionsPlugin.Extensions;
using Coordinates = galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebAllowedDeliveryRestrictions.Coordinates;

namespace Brarovo.Front.Api.WebDeliveryRestrictionsPlugin.Helpers
{
    internal sealed class CheckConditionResultHelper
    {
        /// <summary>
        /// Error and Attention are empty strings rather than null for an allowed result.
        /// </summary>
        public static CheckConditionResult Allow(int? deliveryDuration, Coordinates coordinates, System.Guid? deliveryServiceProductId, decimal? deliveryCost, string zone)
        {
            return new CheckConditionResult
            {
                Allow = true,
                Error = string.Empty,
                Attention = string.Empty,
                DeliveryDurationInMinutes = deliveryDuration,
                Coordinates = coordinates?.ConvertToFrontApi(),
                DeliveryServiceProductId = deliveryServiceProductId,
                DeliveryCost = deliveryCost,
                Zone = zone

            };
        }

        /// <summary>
        /// A rejection carries the error text, duration and coordinates only; delivery product,
        /// cost and zone are not assigned here.
        /// </summary>
        public static CheckConditionResult Reject(string message, int? deliveryDuration,
            Coordinates coordinates)
        {
            return new CheckConditionResult
            {
                Allow = false,
                Error = message,
                Attention = string.Empty,
                DeliveryDurationInMinutes = deliveryDuration,
                Coordinates = coordinates?.ConvertToFrontApi()
            };
        }
    }
}
