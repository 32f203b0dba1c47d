/*
 * Base of order lines in a new order. The KnownDerivedType attributes pair ProductOrderItem with
 * "Product" and CompoundOrderItem with "Compound" under the "type" key. The base holds what every
 * line shares: a decimal amount, an optional size, an optional combo link and an optional comment.
 */
using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;
using JetBrains.Annotations;
using OrderItemType = galveRio.OrdersService.Contracts.Front.Common.OrderItemType;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
{
    [DataContract]
    [KnownDerivedType(typeof(ProductOrderItem), OrderItemType.Product, OrderItemType.Property.Name)]
    [KnownDerivedType(typeof(CompoundOrderItem), OrderItemType.Compound, OrderItemType.Property.Name)]
    public abstract class OrderItem
    {
        protected OrderItem(decimal amount, ComboItemInformation comboItemInformation, Guid? productSizeId, [CanBeNull] string comment)
        {
            Amount = amount;
            ComboItemInformation = comboItemInformation;
            ProductSizeId = productSizeId;
            Comment = comment;
        }

        [DataMember(IsRequired = true)]
        public decimal Amount { get; }

        [DataMember(IsRequired = false)]
        public Guid? ProductSizeId { get; }

        [CanBeNull]
        [DataMember(IsRequired = false)]
        public ComboItemInformation ComboItemInformation { get; }
        
        /// <summary>
        /// Comment is the only member here with a public setter, so it can be changed after
        /// construction while the rest stay fixed.
        /// </summary>
        [CanBeNull]
        [DataMember(IsRequired = false)]
        public string Comment { get; set; }
    }
}
