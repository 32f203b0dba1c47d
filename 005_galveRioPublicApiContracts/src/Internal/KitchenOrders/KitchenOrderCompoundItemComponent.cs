/*
 * One component of a compound kitchen item: a product, its amount and optional modifiers. Product
 * throws on null, amount takes any decimal, and modifiers may be null.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using galveRio.PublicApi.Contracts.Deliveries.Response.Order;

namespace galveRio.PublicApi.Contracts.Internal.KitchenOrders
{
	[DataContract]
	public sealed class KitchenOrderCompoundItemComponent
	{
		public KitchenOrderCompoundItemComponent([NotNull] Product product, decimal amount, KitchenOrderModifierItem[] modifiers)
		{
			Product = product ?? throw new ArgumentNullException(nameof(product));
			Amount = amount;
			Modifiers = modifiers;
		}

		[DataMember(IsRequired = true)]
		public Product Product { get; }

		[DataMember(IsRequired = true)]
		public decimal Amount { get; }

		[DataMember(IsRequired = false)]
		[CanBeNull]
		public KitchenOrderModifierItem[] Modifiers { get; }
	}
}
