using System;
using galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebAllowedDeliveryRestrictions;
using Brarovo.Front.Api.Data.Organization;

namespace Brarovo.Front.Api.WebDeliveryRestrictionsPlugin.Extensions
{
    public static class OrderServiceTypesExtensions
    {
        /// <summary>
        /// Maps front order service types to the transport contract: dine-in becomes Hall and
        /// pickup becomes Takeout.
        /// </summary>
        public static OrderServiceType ConvertToTransport(this OrderServiceTypes orderServiceTypes)
        {
            switch (orderServiceTypes)
            {
                case OrderServiceTypes.Common:
                    return OrderServiceType.Hall;
                case OrderServiceTypes.Delivery:
                    return OrderServiceType.Delivery;
                case OrderServiceTypes.DeliveryPickUp:
                    return OrderServiceType.Takeout;
                default:
                    throw new ArgumentOutOfRangeException("orderServiceTypes");
            }
        }
}   }
