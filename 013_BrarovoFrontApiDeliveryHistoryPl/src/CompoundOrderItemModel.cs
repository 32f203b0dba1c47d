/*
 * Describes an order item made of two components plus modifiers shared by both. The constructor
 * passes the common fields to the base order item, keeps the components and the compound template
 * id, and then builds the display text once from these parts.
 */
using System;
using System.Collections.Generic;
using Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels.Interfaces;

namespace Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels
{
   public class CompoundOrderItemModel : OrderItemModel, ICompoundOrderItemModel
    {
        public CompoundOrderItemModel(
            string name, 
            decimal amount, 
            IProductSize productSize,
            bool isAvailable,
            ICompoundOrderItemComponentModel primaryComponent, 
            ICompoundOrderItemComponentModel secondaryComponent,
            IEnumerable<IModifierModel> commonModifiers,
            Action<IOrderItemModel> addOrderItemToDeliveryAction,
            Guid? compoundTemplateId)
            : base(name, amount, productSize, isAvailable, addOrderItemToDeliveryAction)
        {
            PrimaryComponent = primaryComponent;
            SecondaryComponent = secondaryComponent;
            CommonModifiers = commonModifiers;
            CompoundTemplateId = compoundTemplateId;
            // The display text is the full name, then the common modifiers, then the primary and
            // secondary components, each followed by its own modifiers. Null parts add nothing.
            // For example, "Pizza" with amount 2 and size "Large", common modifier "Cheese" at
            // amount 1, and a primary component "Half A" with no modifiers gives "2 x Pizza
            // Large\n   Cheese\nHalf A".
            MultiString = this.FullName() + CommonModifiers.MultiString()
                                          + PrimaryComponent.MultiString() + SecondaryComponent.MultiString();
        }

        public ICompoundOrderItemComponentModel PrimaryComponent { get; }
        public ICompoundOrderItemComponentModel SecondaryComponent { get; }
        public IEnumerable<IModifierModel> CommonModifiers { get; }
        public Guid? CompoundTemplateId { get; }
    }
   
   /// <summary>
   /// Holds one component's name, product id and modifiers. The component MultiString extension
   /// reads it to print the name on its own line, followed by the component's modifier lines.
   /// </summary>
   public class CompoundOrderItemComponentModel : ICompoundOrderItemComponentModel
   {
       public CompoundOrderItemComponentModel(string name, Guid productId, IEnumerable<IModifierModel> modifiers)
       {
           Name = name;
           ProductId = productId;
           Modifiers = modifiers;
       }

       public string Name { get; }
       public Guid ProductId { get; }
       public IEnumerable<IModifierModel> Modifiers { get; }
   }
}
