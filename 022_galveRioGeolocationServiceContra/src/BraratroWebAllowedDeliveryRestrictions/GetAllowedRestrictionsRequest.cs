/*
 * Asks which delivery options are allowed for an order, carrying an optional deadline, delivery
 * point, service type and order sum. The constructor checks the delivery point only for courier
 * delivery and throws DeliveryPointRequiredException before any property is assigned.
 */
using galveRio.GeolocationService.Contracts.FrontPlugin.Exceptions;
using System;
using System.Runtime.Serialization;

namespace galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebAllowedDeliveryRestrictions
{
    [DataContract]
    public class GetAllowedRestrictionsRequest
    {
        public GetAllowedRestrictionsRequest(DateTime? completeBefore, DeliveryPoint deliveryPoint,
            OrderServiceType orderServiceType, decimal? deliverySum)
        {
            // Only courier delivery needs a place. DeliveryByCourier with a null deliveryPoint, or
            // with one whose Address and Coordinates are both null, throws, while a point with
            // only Coordinates passes; DeliveryByClient and Common skip the check.
            if (orderServiceType == OrderServiceType.DeliveryByCourier)
            {
                if (deliveryPoint?.Address == null)
                {
                    if (deliveryPoint?.Coordinates == null)
                    {
                        throw new DeliveryPointRequiredException
                        (
                            "For specified OrderServiceType one of this" +
                            "   parameters required: Address or Coordinates."
                        );
                    }
                }
            }

            // The other values are stored unchecked; deliverySum may be null, yet its member is
            // marked required, so it must be present in serialized data even when null.
            CompleteBefore = completeBefore;
            DeliveryPoint = deliveryPoint;
            OrderServiceType = orderServiceType;
            DeliverySum = deliverySum;
        }
        
        /// <summary>
        /// Доставка до времени
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public DateTime? CompleteBefore { get; }

        /// <summary>
        /// Адрес доставки
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public DeliveryPoint DeliveryPoint { get; }

        /// <summary>
        /// Тип обслуживания заказа
        /// </summary>
        [DataMember(IsRequired = true)]
        public OrderServiceType OrderServiceType { get; }

        /// <summary>
        /// Сумма заказа
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal? DeliverySum { get; }
    }
}
