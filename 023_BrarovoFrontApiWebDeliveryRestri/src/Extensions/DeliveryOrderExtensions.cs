/*
 * Extension helpers for delivery orders: one tells pickup from courier delivery, the other works
 * out the order total without auto-added products and the delivery-service product. Both validate
 * their input and throw rather than return a default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Common;

namespace Brarovo.Front.Api.WebDeliveryRestrictionsPlugin.Extensions
{
    public static class DeliveryOrderExtensions
    {
        public static bool IsSelfService(this IDeliveryOrder order)
        {
            if (order == null)
                throw new ArgumentNullException("order");

            var type = order.OrderType;
            // A missing order type is treated as an invalid order state and throws
            // InvalidOperationException.
            if (type == null)
                throw new InvalidOperationException("orderType");

            var orderType = type.OrderServiceType;
            // Common is rejected for delivery orders, so only Delivery (false) and DeliveryPickUp
            // (true) return a value.
            if (orderType == OrderServiceTypes.Common)
                throw new InvalidOperationException("Delivery order cannot have 'Common' order type.");
            return orderType == OrderServiceTypes.DeliveryPickUp;
        }

        /// <summary>
        /// Расчитать сумму заказа без учета:
        /// -Блюд авто-добавления.
        /// -Блюда доставки.
        /// </summary>
        /// <param name="deliveryOrder">Заказ для которого ищется сумма</param>
        /// <param name="deliveryServiceProductId">Id блюда доставки</param>
        /// <param name="autoAdditionProductIds">Id блюд авто-добавления</param>
        public static decimal GetResultSum(this IDeliveryOrder deliveryOrder,
            Guid? deliveryServiceProductId, IEnumerable<Guid> autoAdditionProductIds)
        {
            if (deliveryOrder == null)
                throw new ArgumentNullException("deliveryOrder");
            if (autoAdditionProductIds == null)
                throw new ArgumentNullException("autoAdditionProductIds");

            // Only IOrderProductItem entries are checked, so other item kinds stay in the total;
            // when deliveryServiceProductId is null no item matches the second test. Example: an
            // order sum of 1000 with a delivery item of 150 and an auto-added item of 50 gives
            // 1000 - 200 = 800.
            var excludedAmount = deliveryOrder.Items
                .OfType<IOrderProductItem>()
                .Where(item => autoAdditionProductIds.Contains(item.Product.Id) ||
                               item.Product.Id == deliveryServiceProductId)
                .Sum(item => item.ResultSum);

            return deliveryOrder.ResultSum - excludedAmount;
        }
    }
}
