using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Outcoming.Order;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.KitchenOrder
{
	/// <summary>
	/// Элемент заказа для приготовления - комбинированное блюдо (например для пиццы – сырный бортик пол-кружка + сырный бортик целый + обычный бортик + 3 составляющих блюда + общие модификаторы)
	/// </summary>
	[DataContract]
	public sealed class KitchenOrderCompoundItem : KitchenOrderCookingItem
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
		/// <param name="template">Шаблон комбо</param>
		/// <param name="primaryComponent">Первичное блюдо</param>
		/// <param name="secondaryComponent">Вторичное блюдо</param>
		/// <param name="commonModifiers">Общие модификаторы комбо-заказа</param>
		public KitchenOrderCompoundItem(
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
			Guid baseOrderItemId,
			CompoundItemTemplate template,
			KitchenOrderCompoundItemComponent primaryComponent,
			KitchenOrderCompoundItemComponent secondaryComponent,
			KitchenOrderModifierItem[] commonModifiers)
			: base(course, isCookingStarted, printTime, estimatedCookingBeginTime, processing1BeginTime,
				processing2BeginTime, processing3BeginTime, processing4BeginTime, processingCompleteTime, serveTime, processingStatus,
				cookingTime, kitchenSectionId, size, deleted, serveGroupNumber, comment, baseOrderItemId)
		{
			// Template, primary component and common modifiers are mandatory; common modifiers may
			// be empty but not null.
			Template = template ?? throw new ArgumentNullException(nameof(template));
			PrimaryComponent = primaryComponent ?? throw new ArgumentNullException(nameof(primaryComponent));
			// The secondary component is optional, so a combo may consist of the primary dish
			// alone.
			SecondaryComponent = secondaryComponent;
			CommonModifiers = commonModifiers ?? throw new ArgumentNullException(nameof(commonModifiers));
		}

		/// <summary>
		/// Шаблон комбо
		/// </summary>
		[DataMember(IsRequired = true)]
		public CompoundItemTemplate Template { get; }

		/// <summary>
		/// Первичное блюдо
		/// </summary>
		[DataMember(IsRequired = true)]
		public KitchenOrderCompoundItemComponent PrimaryComponent { get; }

		/// <summary>
		/// Вторичное блюдо
		/// </summary>
		[DataMember(IsRequired = false)]
		public KitchenOrderCompoundItemComponent SecondaryComponent { get; }

		/// <summary>
		///     Общие модификаторы комбо-заказа
		/// </summary>
		[DataMember(IsRequired = true)]
		public KitchenOrderModifierItem[] CommonModifiers { get; }
	}
}
