/*
 * Immutable data-contract reply that holds two read-only collections: delivery orders as
 * OrderRequest objects and per-order failures as OrderErrorRequest objects. The constructor
 * rejects a null for either collection, so both members are set on every instance built through
 * it. An empty collection is accepted and simply means none of that kind.
 */
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming
{
    [DataContract]
    public sealed class MobileOrdersSyncResponse
    {
        public MobileOrdersSyncResponse(
            [NotNull] IReadOnlyCollection<OrderRequest> deliveryOrders,
            [NotNull] IReadOnlyCollection<OrderErrorRequest> orderErrorInfos)
        {
            // The two arguments are checked separately so the thrown ArgumentNullException names
            // the exact argument that was null.
            if (deliveryOrders == null)
            {
                throw new ArgumentNullException(nameof(deliveryOrders));
            }

            if (orderErrorInfos == null)
            {
                throw new ArgumentNullException(nameof(orderErrorInfos));
            }

            DeliveryOrders = deliveryOrders;
            OrderErrorInfos = orderErrorInfos;
        }

        /// <summary>
        /// Заказы на доставку
        /// </summary>
        [DataMember(IsRequired = true)]
        [NotNull]
        public IReadOnlyCollection<OrderRequest> DeliveryOrders { get; }

        /// <summary>
        /// Ошибки заказов
        /// </summary>
        [DataMember(IsRequired = true)]
        [NotNull]
        public IReadOnlyCollection<OrderErrorRequest> OrderErrorInfos { get; }
    }
}
