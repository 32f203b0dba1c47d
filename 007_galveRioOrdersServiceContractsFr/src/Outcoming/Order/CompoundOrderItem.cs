/*
 * Order item made of one required primary component, an optional secondary component, optional
 * shared modifiers and an optional template. It extends OrderItem: the common item data (status,
 * deletion info, amount, comment, print time, size and combo link) goes to the base constructor,
 * and this class then stores its own parts.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
    [DataContract]
    public sealed class CompoundOrderItem : OrderItem
    {
        /// <summary>
        /// The base constructor runs first, so any checks it makes happen before the primary
        /// component is validated here.
        /// </summary>
        public CompoundOrderItem(
            OrderItemStatus status,
            [CanBeNull] ItemDeletedInfo deleted,
            decimal amount,
            [CanBeNull] string comment,
            DateTime? whenPrinted,
            [CanBeNull] ProductSize size,
            [CanBeNull] ComboItemInformation comboInformation,
            [NotNull] CompoundOrderItemComponent primaryComponent,
            [CanBeNull] CompoundOrderItemComponent secondaryComponent,
            [CanBeNull] OrderItemModifier[] commonModifiers,
            [CanBeNull] CompoundItemTemplate template)
            :
            base(status, deleted, amount, comment, whenPrinted, size, comboInformation)
        {
            // Only the primary component is mandatory and a null here throws
            // ArgumentNullException; a missing secondary component, modifier array or template is
            // stored as null.
            PrimaryComponent = primaryComponent ?? throw new ArgumentNullException(nameof(primaryComponent));
            SecondaryComponent = secondaryComponent;
            CommonModifiers = commonModifiers;
            Template = template;
        }

        /// <summary>
        /// Первый продукт
        /// </summary>
        [DataMember(IsRequired = true)]
        [NotNull]
        public CompoundOrderItemComponent PrimaryComponent { get; }

        /// <summary>
        /// Второй продукт
        /// </summary>
        [DataMember(IsRequired = false)]
        [CanBeNull]
        public CompoundOrderItemComponent SecondaryComponent { get; }

        /// <summary>
        /// Общие модификаторы
        /// </summary>
        [DataMember(IsRequired = false)]
        [CanBeNull]
        public OrderItemModifier[] CommonModifiers { get; }

        /// <summary>
        /// Шаблон продуктов
        /// </summary>
        [DataMember(IsRequired = false)]
        [CanBeNull]
        public CompoundItemTemplate Template { get; }
    }
}
