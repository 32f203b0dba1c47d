/*
 * An immutable modifier record holding a name, amount, product id and optional group id. The
 * display helpers read the name and amount.
 */
using System;
using Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels.Interfaces;

namespace Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels
{
    public class ModifierModel : IModifierModel
    {
        public ModifierModel(string name, decimal amount, Guid productId, Guid? productGroupId)
        {
            Name = name;
            Amount = amount;
            ProductId = productId;
            ProductGroupId = productGroupId;
        }

        public string Name { get; }

        public decimal Amount { get; }

        public Guid ProductId { get; }

        public Guid? ProductGroupId { get; }
    }
}
