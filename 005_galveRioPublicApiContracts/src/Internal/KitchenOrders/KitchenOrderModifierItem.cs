/*
 * A modifier attached to a kitchen item. It has its own amount, product, kitchen section and
 * deletion flag, plus a separate-serving flag and the id of the base order modifier. It also has
 * the same processing timeline and status fields as the cooking item base. It is not derived from
 * KitchenOrderCookingItem, so those timing fields are declared again here rather than inherited.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using galveRio.PublicApi.Contracts.Common;
using galveRio.PublicApi.Contracts.Deliveries.Response.Order;

namespace galveRio.PublicApi.Contracts.Internal.KitchenOrders
{
	[DataContract]
	public sealed class KitchenOrderModifierItem
	{
		public KitchenOrderModifierItem(
			decimal amount,
			bool amountIndependentOfParentAmount,
			[NotNull] Product product,
			Guid kitchenSectionId,
			bool deleted,
			DateTime? estimatedCookingBeginTime,
			DateTime? processing1BeginTime,
			DateTime? processing2BeginTime,
			DateTime? processing3BeginTime,
			DateTime? processing4BeginTime,
			DateTime? processingCompleteTime,
			DateTime? serveTime,
			KitchenOrderItemProcessingStatus processingStatus,
			TimeSpan? cookingTime,
			bool isSeparate,
			Guid baseOrderModifierId)
		{
			// Amount is stored as given, with no range check. AmountIndependentOfParentAmount is a
			// separate required flag beside it, and this class does not combine the two.
			Amount = amount;
			AmountIndependentOfParentAmount = amountIndependentOfParentAmount;
			// Product is the only reference argument checked; a null product throws.
			Product = product ?? throw new ArgumentNullException(nameof(product));
			KitchenSectionId = kitchenSectionId;
			Deleted = deleted;
			EstimatedCookingBeginTime = estimatedCookingBeginTime;
			Processing1BeginTime = processing1BeginTime;
			Processing2BeginTime = processing2BeginTime;
			Processing3BeginTime = processing3BeginTime;
			Processing4BeginTime = processing4BeginTime;
			ProcessingCompleteTime = processingCompleteTime;
			ServeTime = serveTime;
			ProcessingStatus = processingStatus;
			CookingTime = cookingTime;
			IsSeparate = isSeparate;
			BaseOrderModifierId = baseOrderModifierId;
		}

		[DataMember(IsRequired = true)]
		public decimal Amount { get; }

		[DataMember(IsRequired = true)]
		public bool AmountIndependentOfParentAmount { get; }

		[DataMember(IsRequired = true)]
		public Product Product { get; }

		[DataMember(IsRequired = true)]
		public Guid KitchenSectionId { get; }

		/// <summary>
		/// Deleted is optional on the wire here, unlike in the base cooking item, though as a bool
		/// it always holds a value in memory.
		/// </summary>
		[DataMember(IsRequired = false)]
		public bool Deleted { get; }

		[DataMember(IsRequired = false)]
		public DateTime? EstimatedCookingBeginTime { get; }

		[DataMember(IsRequired = false)]
		public DateTime? Processing1BeginTime { get; }

		[DataMember(IsRequired = false)]
		public DateTime? Processing2BeginTime { get; }

		[DataMember(IsRequired = false)]
		public DateTime? Processing3BeginTime { get; }

		[DataMember(IsRequired = false)]
		public DateTime? Processing4BeginTime { get; }

		[DataMember(IsRequired = false)]
		public DateTime? ProcessingCompleteTime { get; }

		[DataMember(IsRequired = false)]
		public DateTime? ServeTime { get; }

		[DataMember(IsRequired = true)]
		public KitchenOrderItemProcessingStatus ProcessingStatus { get; }

		[DataMember(IsRequired = false)]
		public TimeSpan? CookingTime { get; }

		[DataMember(IsRequired = true)]
		public bool IsSeparate { get; }

		[DataMember(IsRequired = true)]
		public Guid BaseOrderModifierId { get; }
	}
}
