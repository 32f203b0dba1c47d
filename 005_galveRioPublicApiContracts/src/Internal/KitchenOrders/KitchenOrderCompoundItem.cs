/*
 * A kitchen cooking item built from a template, a required primary component, an optional
 * secondary component, and modifiers shared by the whole item. All base cooking data goes
 * unchanged to KitchenOrderCookingItem: course, stage times, status, section, size, serving group,
 * comment and position. This class adds only the compound parts. The base class lists it as a
 * derived type under the tag Compound.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

using galveRio.Common.Contracts;
using galveRio.PublicApi.Contracts.Common;
using galveRio.PublicApi.Contracts.Deliveries.Response.Order;

namespace galveRio.PublicApi.Contracts.Internal.KitchenOrders
{
	[DataContract]
	public sealed class KitchenOrderCompoundItem : KitchenOrderCookingItem
	{
		/// <summary>
		/// The base position id is passed as positionId, so PositionId on this item holds the
		/// id of the order item it wraps.
		/// </summary>
		public KitchenOrderCompoundItem(
			[NotNull] OrderItemCourse course,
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
			[NotNull] CompoundItemTemplate template,
			[NotNull] KitchenOrderCompoundItemComponent primaryComponent,
			[CanBeNull] KitchenOrderCompoundItemComponent secondaryComponent,
			[NotNull] [ItemNotNull] KitchenOrderModifierItem[] commonModifiers)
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
			// Template, primary component and the common-modifier array each throw on null. The
			// secondary component is the only compound part allowed to be absent, which matches
			// its optional data member.
			Template = template ?? throw new ArgumentNullException(nameof(template));
			PrimaryComponent = primaryComponent ?? throw new ArgumentNullException(nameof(primaryComponent));
			SecondaryComponent = secondaryComponent;
			// An empty modifier array passes, and this check does not look inside the array for
			// null elements.
			CommonModifiers = commonModifiers ?? throw new ArgumentNullException(nameof(commonModifiers));
		}

		[DataMember(IsRequired = true)]
		[NotNull]
		public CompoundItemTemplate Template { get; }

		[DataMember(IsRequired = true)]
		[NotNull]
		public KitchenOrderCompoundItemComponent PrimaryComponent { get; }

		[DataMember(IsRequired = false)]
		[CanBeNull]
		public KitchenOrderCompoundItemComponent SecondaryComponent { get; }

		[DataMember(IsRequired = true)]
		[NotNull]
		public KitchenOrderModifierItem[] CommonModifiers { get; }
	}
}
