/*
 * Order line for a single product, tagged "Product". It holds a required product Guid plus an
 * optional modifier array, price and position. Amount, combo link, size and comment are passed to
 * OrderItem.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
{
    [DataContract]
    public sealed class ProductOrderItem : OrderItem
    {
        public ProductOrderItem(decimal amount, [CanBeNull] ComboItemInformation comboItemInformation, Guid productId, [CanBeNull] Modifier[] modifiers, decimal? price,
            Guid? productSizeId, [CanBeNull] string comment, Guid? positionId)
            : base(amount, comboItemInformation, productSizeId, comment)
        {
            ProductId = productId;
            Modifiers = modifiers;
            Price = price;
            PositionId = positionId;
        }

        [DataMember(IsRequired = true)]
        public Guid ProductId { get; }

        /// <summary>
        /// This is an array, while compound items use IReadOnlyCollection. It is stored by
        /// reference, so the caller's later changes show through.
        /// </summary>
        [CanBeNull]
        [DataMember(IsRequired = false)]
        public Modifier[] Modifiers { get; }

        [DataMember(IsRequired = false)]
        public decimal? Price { get; }

        [DataMember(IsRequired = false)]
        public Guid? PositionId { get; }
    }
}
