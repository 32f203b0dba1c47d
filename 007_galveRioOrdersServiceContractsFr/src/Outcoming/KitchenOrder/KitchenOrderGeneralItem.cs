using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Outcoming.Order;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.KitchenOrder
{
	/// <summary>
	/// Элемент заказа для приготовления - общие неразделенные будущими типами данные
	/// </summary>
	[DataContract]
	[Obsolete("После реализации TRN-2558 все позиции приходят в специализированном виде. Старые данные будут вычищены в течение 3х месяцев. ")]
	public sealed class KitchenOrderGeneralItem : KitchenOrderCookingItem
	{
		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="course">Курс</param>
		/// <param name="isCookingStarted">Готовится эта позиция или еще ждет</param>
		/// <param name="printTime">Когда напечаталась позиция</param>
		/// <param name="estimatedCookingBeginTime">Планируемое начало процесса приготовления</param>
		/// <param name="processing1BeginTime">Время начала обработки 1</param>
		/// <param name="processing2BeginTime">Время начала обработки 2</param>
		/// <param name="processing3BeginTime">Время начала обработки 3</param>
		/// <param name="processing4BeginTime">Время начала обработки 4</param>
		/// <param name="processingCompleteTime">Процесс приготовления завершен</param>
		/// <param name="serveTime">Время подачи</param>
		/// <param name="processingStatus">Состояние обработки</param>
		/// <param name="cookingTime">Время от начала процесса до конца</param>
		/// <param name="kitchenSectionId">Id цеха</param>
		/// <param name="size">Размер блюда</param>
		/// <param name="deleted">Удалена ли позиция после её печати</param>
		/// <param name="serveGroupNumber">Номер группы подачи</param>
		/// <param name="comment">Комментарий</param>
		/// <param name="baseOrderItemId">Id позиции из прилетевшего заказа</param>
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
			ProductSize size,
			bool deleted,
			int serveGroupNumber,
			string comment,
			Guid baseOrderItemId)
			: base(course, isCookingStarted, printTime, estimatedCookingBeginTime, processing1BeginTime,
				processing2BeginTime, processing3BeginTime, processing4BeginTime, processingCompleteTime, serveTime,
				processingStatus, cookingTime, kitchenSectionId, size, deleted, serveGroupNumber, comment, baseOrderItemId)
		{
		}
	}
}
