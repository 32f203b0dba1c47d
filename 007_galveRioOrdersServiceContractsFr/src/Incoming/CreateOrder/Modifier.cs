/*
 * Modifier attached to a product line or component: a required product Guid and decimal amount,
 * with optional group, price and position. Amount is decimal, so a fractional value such as 0.5
 * fits, and no checks run.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
{
    [DataContract]
    public class Modifier
    {
        public Modifier(Guid productId, decimal amount, Guid? productGroupId, decimal? price, Guid? positionId)
        {
            ProductId = productId;
            Amount = amount;
            ProductGroupId = productGroupId;
            Price = price;
            PositionId = positionId;
        }

        [DataMember(IsRequired = true)]
        public Guid ProductId { get; }

        [DataMember(IsRequired = true)]
        public decimal Amount { get; }

        [DataMember(IsRequired = false)]
        public Guid? ProductGroupId { get; }

        [DataMember(IsRequired = false)]
        public decimal? Price { get; }

        [DataMember(IsRequired = false)]
        public Guid? PositionId { get; }
    }
}
