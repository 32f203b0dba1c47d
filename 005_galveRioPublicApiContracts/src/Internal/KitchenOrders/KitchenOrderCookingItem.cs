/*
 * Base contract for one kitchen order position, holding the data shared by every item kind. That
 * data covers course, the cooking-started flag, print time, the estimated start and four
 * processing-stage start times, completion and serve times, status, cooking duration, kitchen
 * section, size, deletion flag, serving group, comment and position id. The constructor only
 * copies its eighteen arguments into get-only properties, and each derived constructor forwards
 * the same eighteen values unchanged.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using galveRio.Common.Contracts;
using galveRio.PublicApi.Contracts.Deliveries.Response.Order;

namespace galveRio.PublicApi.Contracts.Internal.KitchenOrders
{
	/// <summary>
	/// These attributes pair KitchenOrderProductItem, KitchenOrderCompoundItem and
	/// KitchenOrderGeneralItem with the tag strings Product, Compound and None under the name type.
	/// Only the General entry passes the extra true argument.
	/// </summary>
	[DataContract]
	[KnownDerivedType(typeof(KitchenOrderProductItem), "Product", "type")]
	[KnownDerivedType(typeof(KitchenOrderCompoundItem), "Compound", "type")]
	[KnownDerivedType(typeof(KitchenOrderGeneralItem), "None", "type", true)]
	public class KitchenOrderCookingItem
	{
		public KitchenOrderCookingItem(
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
			Guid positionId)
		{
			Course = course;
			IsCookingStarted = isCookingStarted;
			PrintTime = printTime;
			EstimatedCookingBeginTime = estimatedCookingBeginTime;
			// The four stage times, the completion time and the serve time are nullable and
			// serialized as optional. They are stored without any check that they rise in order.
			Processing1BeginTime = processing1BeginTime;
			Processing2BeginTime = processing2BeginTime;
			Processing3BeginTime = processing3BeginTime;
			Processing4BeginTime = processing4BeginTime;
			ProcessingCompleteTime = processingCompleteTime;
			ServeTime = serveTime;
			ProcessingStatus = processingStatus;
			CookingTime = cookingTime;
			KitchenSectionId = kitchenSectionId;
			Size = size;
			Deleted = deleted;
			ServeGroupNumber = serveGroupNumber;
			Comment = comment;
			PositionId = positionId;
		}

		[DataMember(IsRequired = true)]
		public OrderItemCourse Course { get; }

		[DataMember(IsRequired = true)]
		public bool IsCookingStarted { get; }

		[DataMember(IsRequired = true)]
		public DateTime PrintTime { get; }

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
		public Guid KitchenSectionId { get; }

		[DataMember(IsRequired = false)]
		[CanBeNull]
		public ProductSize Size { get; }

		[DataMember(IsRequired = true)]
		public bool Deleted { get; }

		/// <summary>
		/// ServeGroupNumber is a plain int with no range check, so zero or negative values pass
		/// through.
		/// </summary>
		[DataMember(IsRequired = true)]
		public int ServeGroupNumber { get; }

		[DataMember(IsRequired = false)]
		[CanBeNull]
		public string Comment { get; }

		[DataMember(IsRequired = true)]
		public Guid PositionId { get; }
	}
}
