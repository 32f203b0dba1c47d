/*
 * Models an order item built from a required primary component, an optional secondary component,
 * modifiers common to the item and an optional template. The status, deletion info, amount,
 * comment, print time, size and combo data go straight to the OrderItem base constructor, which
 * runs before the body below.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
	[DataContract]
	public sealed class CompoundOrderItem : OrderItem 
	{
		public CompoundOrderItem(
			OrderItemStatus status,
			ItemDeletedInfo deleted,
			decimal amount,
			string comment,
			DateTime? whenPrinted,
			ProductSize size,
			ComboItemInformation comboInformation,
			CompoundOrderItemComponent primaryComponent,
			CompoundOrderItemComponent secondaryComponent,
			OrderItemModifier[] commonModifiers,
			CompoundItemTemplate template
		) : base(status, deleted, amount, comment, whenPrinted, size, comboInformation)
		{
			// Only the primary component is null-checked, so the secondary component, the common
			// modifiers and the template may all be null.
			PrimaryComponent = primaryComponent ?? throw new ArgumentNullException(nameof(primaryComponent));
			SecondaryComponent = secondaryComponent;
			CommonModifiers = commonModifiers;
			Template = template;
		}

		[DataMember(IsRequired = true)]
		public CompoundOrderItemComponent PrimaryComponent { get; }

		[DataMember(IsRequired = false)]
		public CompoundOrderItemComponent SecondaryComponent { get; }

		[DataMember(IsRequired = false)]
		public OrderItemModifier[] CommonModifiers { get; }

		[DataMember(IsRequired = false)]
		public CompoundItemTemplate Template { get; }
	}
}
