/*
 * One component of a compound item: a required product Guid plus optional modifiers, price and
 * position. Nothing is validated, so a null modifier collection and an empty one both pass through
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
{
    [DataContract]
    public class CompoundOrderItemComponent
    {
        public CompoundOrderItemComponent(Guid productId, [CanBeNull] IReadOnlyCollection<Modifier> modifiers, decimal? price, Guid? positionId)
        {
            ProductId = productId;
            Modifiers = modifiers;
            Price = price;
            PositionId = positionId;
        }

        [DataMember(IsRequired = true)]
        public Guid ProductId { get; }

        [CanBeNull]
        [DataMember(IsRequired = false)]
        public IReadOnlyCollection<Modifier> Modifiers { get; }
        
        /// <summary>
        /// A null Price means no price was given, which is kept apart from a price of 0. PositionId
        /// is nullable in the same way.
        /// </summary>
        [DataMember(IsRequired = false)]
        public decimal? Price { get; }
        
        [DataMember(IsRequired = false)]
        public Guid? PositionId { get; }
    }
}
