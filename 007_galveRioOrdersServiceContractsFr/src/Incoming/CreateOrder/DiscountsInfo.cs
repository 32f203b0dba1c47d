/*
 * Groups an optional discount card with an optional collection of Discount objects. Either part
 * may be null, and an empty collection is stored as given.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
{
    [DataContract]
    public sealed class DiscountsInfo
    {
        public DiscountsInfo([CanBeNull] DiscountCard card, [CanBeNull] IReadOnlyCollection<Discount> discounts)
        {
            Card = card;
            Discounts = discounts;
        }

        [CanBeNull]
        [DataMember(IsRequired = false)]
        public DiscountCard Card { get; }

        [CanBeNull]
        [DataMember(IsRequired = false)]
        public IReadOnlyCollection<Discount> Discounts { get; }
    }
}
