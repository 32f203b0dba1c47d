/*
 * Kitchen item kind for a single product: the base cooking data plus an amount, the product and
 * its optional modifiers. The base class registers it under the tag Product.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using galveRio.PublicApi.Contracts.Common;
using galveRio.PublicApi.Contracts.Deliveries.Response.Order;

namespace galveRio.PublicApi.Contracts.Internal.KitchenOrders
{
	/// <summary>
	/// Содержит данные необходимые для приготовления позиции заказа. Аналог <see cref="OrderItem"/> 
	/// </summary>
	[DataContract]
	public sealed class KitchenOrderProductItem : KitchenOrderCookingItem
	{
		/// <summary>
		/// The first eighteen parameters mirror the base constructor and go to it unchanged. Only
		/// the last three belong to this type, and they are assigned after the base has stored its
		/// values.
		/// </summary>
		public KitchenOrderProductItem(
			OrderItemCourse course,
			bool isCookingStarted,
			DateTime printTime,
			DateTime? estimatedCookingBeginTime,
			DateTime? processing1BeginTime,
			DateTime? processing2BeginTime,
			DateTime? processing3BeginTime,
			DateTime? processing4BeginTime,
			DateTime? processingCompleteTime,
			DateTime? serveTime,
			KitchenOrderItemProcessingStatus processingStatus,
			TimeSpan? cookingTime,
			Guid kitchenSectionId,
			[NotNull] ProductSize size,
			bool deleted,
			int serveGroupNumber,
			[CanBeNull] string comment,
			Guid positionId,
			decimal amount,
			[NotNull] Product product,
			[CanBeNull] KitchenOrderModifierItem[] modifiers)
			: base(
				course,
				isCookingStarted,
				printTime,
				estimatedCookingBeginTime,
				processing1BeginTime,
				processing2BeginTime,
				processing3BeginTime,
				processing4BeginTime,
				processingCompleteTime,
				serveTime,
				processingStatus,
				cookingTime,
				kitchenSectionId,
				size,
				deleted,
				serveGroupNumber,
				comment,
				positionId)
		{
			Amount = amount;
			// Product throws on null. Modifiers may be null or empty, and amount takes any
			// decimal, including zero.
			Product = product ?? throw new ArgumentNullException(nameof(product));
			Modifiers = modifiers;
		}

		[DataMember(IsRequired = true)]
		public decimal Amount { get; }

		[DataMember(IsRequired = true)]
		public Product Product { get; }

		[DataMember(IsRequired = false)]
		[CanBeNull]
		public KitchenOrderModifierItem[] Modifiers { get; }
	}
}
