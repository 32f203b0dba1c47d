using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;
using galveRio.OrdersService.Contracts.Front.Outcoming.Order;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.KitchenOrder
{
	/// <summary>
	/// Элемент заказа для приготовления
	/// </summary>
	[DataContract]
	[KnownDerivedType(typeof(KitchenOrderProductItem), "Product", "type")]
	[KnownDerivedType(typeof(KitchenOrderCompoundItem), "Compound", "type")]
	[KnownDerivedType(typeof(KitchenOrderGeneralItem), "None", "type", true)]
	public abstract class KitchenOrderCookingItem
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
		protected KitchenOrderCookingItem(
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
		{
			// All timings are stored as given; no order between print, processing, completion and
			// serve times is enforced.
			Course = course;
			IsCookingStarted = isCookingStarted;
			PrintTime = printTime;
			EstimatedCookingBeginTime = estimatedCookingBeginTime;
			Processing1BeginTime = processing1BeginTime;
			Processing2BeginTime = processing2BeginTime;
			Processing3BeginTime = processing3BeginTime;
			Processing4BeginTime = processing4BeginTime;
			ProcessingCompleteTime = processingCompleteTime;
			ServeTime = serveTime;
			ProcessingStatus = processingStatus;
			// CookingTime is taken as passed rather than computed from the begin and complete
			// times, so the two can disagree.
			CookingTime = cookingTime;
			KitchenSectionId = kitchenSectionId;
			Size = size;
			Deleted = deleted;
			ServeGroupNumber = serveGroupNumber;
			Comment = comment;
			BaseOrderItemId = baseOrderItemId;
		}

		/// <summary>
		/// Курс
		/// </summary>
		[DataMember(IsRequired = true)]
		public OrderItemCourse Course { get; }

		/// <summary>
		/// Готовится эта позиция или еще ждет
		/// </summary>
		[DataMember(IsRequired = true)]
		public bool IsCookingStarted { get; }

		/// <summary>
		/// Когда напечаталась позиция
		/// </summary>
		[DataMember(IsRequired = true)]
		public DateTime PrintTime { get; }

		/// <summary>
		/// Планируемое начало процесса приготовления
		/// </summary>
		[DataMember(IsRequired = false)]
		public DateTime? EstimatedCookingBeginTime { get; }

		/// <summary>
		/// Время начала обработки 1
		/// </summary>
		[DataMember(IsRequired = false)]
		public DateTime? Processing1BeginTime { get; }

		/// <summary>
		/// Время начала обработки 2
		/// </summary>
		[DataMember(IsRequired = false)]
		public DateTime? Processing2BeginTime { get; }

		/// <summary>
		/// Время начала обработки 3
		/// </summary>
		[DataMember(IsRequired = false)]
		public DateTime? Processing3BeginTime { get; }

		/// <summary>
		/// Время начала обработки 4
		/// </summary>
		[DataMember(IsRequired = false)]
		public DateTime? Processing4BeginTime { get; }

		/// <summary>
		/// Процесс приготовления завершен
		/// </summary>
		[DataMember(IsRequired = false)]
		public DateTime? ProcessingCompleteTime { get; }

		/// <summary>
		/// Время подачи
		/// </summary>
		[DataMember(IsRequired = false)]
		public DateTime? ServeTime { get; }

		/// <summary>
		/// Состояние обработки
		/// </summary>
		[DataMember(IsRequired = true)]
		public KitchenOrderItemProcessingStatus ProcessingStatus { get; }

		/// <summary>
		/// Время от начала процесса до конца
		/// </summary>
		[DataMember(IsRequired = false)]
		public TimeSpan? CookingTime { get; }

		/// <summary>
		/// Id цеха
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid KitchenSectionId { get; }

		/// <summary>
		/// Размер блюда
		/// </summary>
		[DataMember(IsRequired = false)]
		public ProductSize Size { get; }

		/// <summary>
		/// Удалена ли позиция после её печати
		/// </summary>
		[DataMember(IsRequired = true)]
		public bool Deleted { get; }

		/// <summary>
		/// Номер группы подачи
		/// </summary>
		[DataMember(IsRequired = true)]
		public int ServeGroupNumber { get; }

		/// <summary>
		/// Комментарий
		/// </summary>
		[DataMember(IsRequired = false)]
		public string Comment { get; }

		/// <summary>
		/// Links this cooking item back to the position of the incoming order it was made from.
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid BaseOrderItemId { get; }
	}
}
