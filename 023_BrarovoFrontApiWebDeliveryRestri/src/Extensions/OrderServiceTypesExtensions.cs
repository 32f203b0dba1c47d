/*
 * Translates the front's order service type enum into the geolocation transport enum used in
 * restrictions requests.
 */
using System;
using galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebAllowedDeliveryRestrictions;
using Brarovo.Front.Api.Data.Organization;

namespace Brarovo.Front.Api.WebDeliveryRestrictionsPlugin.Extensions
{
    public static class OrderServiceTypesExtensions
    {
        /// <summary>
        /// Maps front order service types to the transport contract: courier delivery becomes
        /// DeliveryByCourier and pickup becomes DeliveryByClient.
        /// </summary>
        public static OrderServiceType ConvertToTransport(this OrderServiceTypes orderServiceTypes)
        {
            switch (orderServiceTypes)
            {
                // Common maps to the transport Common value; only the two delivery kinds are
                // renamed.
                case OrderServiceTypes.Common:
                    return OrderServiceType.Common;
                case OrderServiceTypes.Delivery:
                    return OrderServiceType.DeliveryByCourier;
                case OrderServiceTypes.DeliveryPickUp:
                    return OrderServiceType.DeliveryByClient;
                default:
                    // Any value outside the three named members, such as a cast integer, throws
                    // instead of mapping to a default.
                    throw new ArgumentOutOfRangeException("orderServiceTypes");
            }
        }
}   }
