using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

/// <summary>
/// Item of an order composition which is composed of two components (for example, a half-pizza)
/// </summary>
[DataContract]
public sealed class CompoundOrderItem : OrderItem
{
	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="amount"> Amount </param>
	/// <param name="productSizeId"> Product size ID </param>
	/// <param name="comboInformation"> Combo information </param>
	/// <param name="comment"> Item comment </param>
	/// <param name="primaryComponent"> Primary component </param>
	/// <param name="secondaryComponent"> Optional secondary component </param>
	/// <param name="commonModifiers"> Common modifiers </param>
	public CompoundOrderItem(decimal amount, Guid? productSizeId, ComboItemInformation comboInformation, string comment,
		CompoundOrderItemComponent primaryComponent, CompoundOrderItemComponent secondaryComponent,
		Modifier[] commonModifiers)
		: base(amount, productSizeId, comboInformation, comment)
	{
		// The base constructor runs before this line, so base validation of the amount, size and
		// combo arguments happens first. Only the primary component is required; a null secondary
		// component leaves an item with one component.
		PrimaryComponent = primaryComponent ?? throw new ArgumentNullException(nameof(primaryComponent));
		SecondaryComponent = secondaryComponent;
		// Common modifiers are optional, and null is stored as null.
		CommonModifiers = commonModifiers;
	}

	/// <summary>
	/// Primary component
	/// </summary>
	[DataMember(IsRequired = true)]
	public CompoundOrderItemComponent PrimaryComponent { get; }

	/// <summary>
	/// Secondary component
	/// </summary>
	[DataMember(IsRequired = false)]
	public CompoundOrderItemComponent SecondaryComponent { get; }

	/// <summary>
	/// Common modifiers
	/// </summary>
	[DataMember(IsRequired = false)]
	public Modifier[] CommonModifiers { get; }
}
