using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Outcoming.Order;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.KitchenOrder
{
	/// <summary>
	/// Модификатор элемента заказа для приготовления
	/// </summary>
	[DataContract]
	public sealed class KitchenOrderModifierItem
	{
		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="amount">Количество</param>
		/// <param name="amountIndependentOfParentAmount">Модификатор не привязан к количеству блюда (его количество всегда ровно 1)</param>
		/// <param name="product">Продукт</param>
		/// <param name="kitchenSectionId">Id цеха</param>
		/// <param name="deleted">Удалena ли позиция после её печати</param>
		/// <param name="estimatedCookingBeginTime">Планируемое начало процесса приготовления</param>
		/// <param name="processing1BeginTime">Время начала обработки 1</param>
		/// <param name="processing2BeginTime">Время начала обработки 2</param>
		/// <param name="processing3BeginTime">Время начала обработки 3</param>
		/// <param name="processing4BeginTime">Время начала обработки 4</param>
		/// <param name="processingCompleteTime">Процесс приготовления завершен</param>
		/// <param name="serveTime">Время подачи</param>
		/// <param name="processingStatus">Состояние обработки</param>
		/// <param name="cookingTime">Время от начала процесса до конца</param>
		/// <param name="isSeparate">Модификатор готовится отдельно в цехе.</param>
		/// <param name="baseOrderModifierId">Id модификатора из прилетевшего заказа</param>
		public KitchenOrderModifierItem(
			decimal amount,
			bool amountIndependentOfParentAmount,
			Product product,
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
			// With AmountIndependentOfParentAmount set, the amount does not scale with the dish
			// amount; e.g. 2 pizzas still get 1 of this modifier.
			Amount = amount;
			AmountIndependentOfParentAmount = amountIndependentOfParentAmount;
			// Product is the only reference checked for null; the kitchen section id may be empty.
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

		/// <summary>
		/// Количество
		/// </summary>
		[DataMember(IsRequired = true)]
		public decimal Amount { get; }

		/// <summary>
		/// Модификатор не привязан к количеству блюда (его количество всегда ровно 1)
		/// </summary>
		[DataMember(IsRequired = true)]
		public bool AmountIndependentOfParentAmount { get; }

		/// <summary>
		/// Продукт
		/// </summary>
		[DataMember(IsRequired = true)]
		public Product Product { get; }

		/// <summary>
		/// Id цеха
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid KitchenSectionId { get; }

		/// <summary>
		/// Удалena ли позиция после её печати
		/// </summary>
		[DataMember(IsRequired = false)]
		public bool Deleted { get; }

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
		/// Модификатор готовится отдельно в цехе.
		/// </summary>
		[DataMember(IsRequired = true)]
		public bool IsSeparate { get; }

		/// <summary>
		/// Links this modifier back to the modifier of the incoming order it was made from.
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid BaseOrderModifierId { get; }
	}
}
