/*
 * An order item for a single product with its own modifiers. The base order item gets the common
 * fields, and the display text is built once in the constructor.
 */
using System;
using System.Collections.Generic;
using Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels.Interfaces;

namespace Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels
{
    public class ProductOrderItemModel : OrderItemModel, IProductOrderItemModel
    {
        public ProductOrderItemModel(
            string name,
            decimal amount,
            IProductSize productSize,
            bool isAvailable,
            Guid productId,
            IReadOnlyCollection<IModifierModel> modifiers,
            Action<IOrderItemModel> addOrderItemToDeliveryAction)
            : base(name, amount, productSize, isAvailable, addOrderItemToDeliveryAction)
        {
            ProductId = productId;
            Modifiers = modifiers;
            // The text is the item's full name followed by one indented line per modifier. When
            // modifiers is null, the text is just the full name.
            MultiString = this.FullName() + modifiers.MultiString();
        }

        public Guid ProductId { get; }

        public IEnumerable<IModifierModel> Modifiers { get; }
    }
}
