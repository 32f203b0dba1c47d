/*
 * Order line built from components and tagged "Compound". It has a required primary component, an
 * optional secondary one and an optional list of common modifiers kept apart from each component's
 * own Modifiers. Amount, combo link, size and comment go to the OrderItem base.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
{
    [DataContract]
    public sealed class CompoundOrderItem : OrderItem
    {
        public CompoundOrderItem(decimal amount, [CanBeNull] ComboItemInformation comboItemInformation, [NotNull] CompoundOrderItemComponent primaryComponent,
            [CanBeNull] CompoundOrderItemComponent secondaryComponent, [CanBeNull] IReadOnlyCollection<Modifier> commonModifiers,
            Guid? productSizeId, [CanBeNull] string comment)
            : base(amount, comboItemInformation, productSizeId, comment)
        {
            // The base constructor has already run when this check happens. A null primary
            // component then throws ArgumentNullException, so PrimaryComponent is never null.
            PrimaryComponent = primaryComponent ?? throw new ArgumentNullException(nameof(primaryComponent));
            SecondaryComponent = secondaryComponent;
            CommonModifiers = commonModifiers;
        }

        [NotNull]
        [DataMember(IsRequired = true)]
        public CompoundOrderItemComponent PrimaryComponent { get; }

        [CanBeNull]
        [DataMember(IsRequired = false)]
        public CompoundOrderItemComponent SecondaryComponent { get; }

        [CanBeNull]
        [DataMember(IsRequired = false)]
        public IReadOnlyCollection<Modifier> CommonModifiers { get; }
    }
}
