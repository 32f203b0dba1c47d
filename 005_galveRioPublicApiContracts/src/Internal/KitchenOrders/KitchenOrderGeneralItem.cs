/*
 * Kitchen item kind with no data beyond the base: the constructor forwards the same eighteen
 * cooking values to KitchenOrderCookingItem and adds nothing. It is marked obsolete. On the base
 * class it is the derived type registered with the tag None and the extra true argument.
 */
using System;
using System.Runtime.Serialization;

using JetBrains.Annotations;
using galveRio.PublicApi.Contracts.Common;
using galveRio.PublicApi.Contracts.Deliveries.Response.Order;

namespace galveRio.PublicApi.Contracts.Internal.KitchenOrders
{
	/// <summary>
	/// Содержит данные необходимые для приготовления позиции заказа. Обертка над <see cref="OrderItem"/>
	/// </summary>
	[DataContract]
	[Obsolete("После реализации TRN-2558 все позиции приходят в специализированном виде. Старые данные будут вычищены в течение 3х месяцев. ")]
	public sealed class KitchenOrderGeneralItem : KitchenOrderCookingItem
	{
		/// <summary>
		/// The parameter order matches the base constructor exactly. Reordering either list would
		/// swap values of the same type, such as the nullable stage times, without any compile
		/// error.
		/// </summary>
		public KitchenOrderGeneralItem(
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
		}
	}
}
