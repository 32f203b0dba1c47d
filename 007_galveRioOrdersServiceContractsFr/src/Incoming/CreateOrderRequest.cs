using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Incoming
{
	/// <summary>
	/// Запрос создания заказа
	/// </summary>
	[DataContract]
	public class CreateOrderRequest
	{
		/// <summary>
		/// Создаёт экземпляр класса <see cref="CreateOrderRequest"/>
		/// </summary>
		/// <param name="id">Id заказа</param>
		/// <param name="deliveryId">Id доставки (заказчик может придумать его сам)</param>
		/// <param name="completeBefore">Ко сколько нужно выполнить заказ</param>
		/// <param name="items">Список позиций в заказе в заказе <see cref="CreateOrder.OrderItem"/></param>
		/// <param name="combos">Список комбо в заказе <see cref="CreateOrder.Combo"/></param>
		/// <param name="payments">Список платежей в заказе <see cref="CreateOrder.Payment"/></param>
		/// <param name="phone">Телефон</param>
		/// <param name="orderTypeId">Id типа заказа</param>
		/// <param name="deliveryPoint">Точка доставки <see cref="CreateOrder.DeliveryPoint"/></param>
		/// <param name="comment">Комментарий</param>
		/// <param name="guests">Информация о гостях <see cref="CreateOrder.GuestsInfo"/></param>
		/// <param name="sourceKey">Идентификатор источника заказа</param>
		/// <param name="marketingSourceId">Id маркетингового источника</param>
		/// <param name="discountsInfo">Информация о скидках <see cref="CreateOrder.DiscountsInfo"/></param>
		/// <param name="customer">Информация о клиенте <see cref="CreateOrder.Customer"/></param>
		/// <param name="braratroCard5Info">Информация о карте braratroCard5 <see cref="CreateOrder.BraratroCard5Info"/></param>
		/// <param name="isTrustedPrices">Доверять ли ценам</param>
		/// <exception cref="ArgumentNullException">если <paramref name="items"/>, <paramref name="phone"/> или <paramref name="customer"/> равны null</exception>
		public CreateOrderRequest(Guid id, Guid deliveryId, DateTime? completeBefore, [NotNull] IReadOnlyCollection<CreateOrder.OrderItem> items,
			[CanBeNull] IReadOnlyCollection<CreateOrder.Combo> combos, [CanBeNull] IReadOnlyCollection<CreateOrder.Payment> payments,
			[NotNull] string phone, Guid orderTypeId, [CanBeNull] CreateOrder.DeliveryPoint deliveryPoint, [CanBeNull] string comment,
			[CanBeNull] CreateOrder.GuestsInfo guests, [CanBeNull] string sourceKey, Guid? marketingSourceId,
			[CanBeNull] CreateOrder.DiscountsInfo discountsInfo, [NotNull] CreateOrder.Customer customer, [CanBeNull] CreateOrder.BraratroCard5Info braratroCard5Info, bool isTrustedPrices)
		{
			// Id and DeliveryId are both Guids and are not validated; DeliveryId may be chosen by
			// the caller.
			Id = id;
			DeliveryId = deliveryId;
			// CompleteBefore is null when no deadline is given; it is the only settable member, so
			// it can be changed after construction.
			CompleteBefore = completeBefore;
			// Items is required but may be empty; only null is rejected.
			Items = items ?? throw new ArgumentNullException(nameof(items));
			// Combos and Payments may be null, and null is kept as is rather than replaced by an
			// empty collection.
			Combos = combos;
			Payments = payments;
			// Phone is required; its format is not checked, and an empty string passes.
			Phone = phone ?? throw new ArgumentNullException(nameof(phone));
			// OrderTypeId is not checked against known order types.
			OrderTypeId = orderTypeId;
			// DeliveryPoint may be null, for instance for an order that is not delivered.
			DeliveryPoint = deliveryPoint;
			Comment = comment;
			Guests = guests;
			SourceKey = sourceKey;
			MarketingSourceId = marketingSourceId;
			DiscountsInfo = discountsInfo;
			// Customer is the third and last argument checked; the checks run in assignment order,
			// so with several nulls the first in this order is reported.
			Customer = customer ?? throw new ArgumentNullException(nameof(customer));
			BraratroCard5Info = braratroCard5Info;
			// IsTrustedPrices is a required data member, so the caller must always state whether
			// the prices sent are to be trusted.
			IsTrustedPrices = isTrustedPrices;
		}

		/// <summary>
		/// Id заказа
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		/// <summary>
		/// Id доставки
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid DeliveryId { get; }
		
		/// <summary>
		/// Ко сколько нужно выполнить заказ
		/// </summary>
		[DataMember(IsRequired = false)]
		public DateTime? CompleteBefore { get; set; }

		/// <summary>
		/// Список позиций в заказе
		/// </summary>
		[DataMember(IsRequired = true), NotNull]
		public IReadOnlyCollection<CreateOrder.OrderItem> Items { get; }

		/// <summary>
		/// Список комбо в заказе
		/// </summary>
		[DataMember(IsRequired = false), CanBeNull]
		public IReadOnlyCollection<CreateOrder.Combo> Combos { get; }
		
		/// <summary>
		/// Список платежей в заказе
		/// </summary>
		[DataMember(IsRequired = false), CanBeNull]
		public IReadOnlyCollection<CreateOrder.Payment> Payments { get; }

		/// <summary>
		/// Телефон
		/// </summary>
		[DataMember(IsRequired = true), NotNull]
		public string Phone { get; }

		/// <summary>
		/// Id типа заказа
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid OrderTypeId { get; }
		
		/// <summary>
		/// Точка доставки
		/// </summary>
		[DataMember(IsRequired = false), CanBeNull]
		public CreateOrder.DeliveryPoint DeliveryPoint { get; }

		/// <summary>
		/// Комментарий
		/// </summary>
		[DataMember(IsRequired = false), CanBeNull]
		public string Comment { get; }

		/// <summary>
		/// Информация о гостях
		/// </summary>
		[DataMember(IsRequired = false), CanBeNull]
		public CreateOrder.GuestsInfo Guests { get; }

		/// <summary>
		/// Идентификатор источника заказа
		/// </summary>
		[DataMember(IsRequired = false), CanBeNull]
		public string SourceKey { get; }

		/// <summary>
		/// Id маркетингового источника
		/// </summary>
		[DataMember(IsRequired = false)]
		public Guid? MarketingSourceId { get; }
		
		/// <summary>
		/// Информация о скидках
		/// </summary>
		[DataMember(IsRequired = false), CanBeNull]
		public CreateOrder.DiscountsInfo DiscountsInfo { get; }

		/// <summary>
		/// Информация о клиенте
		/// </summary>
		[DataMember(IsRequired = true), NotNull]
		public CreateOrder.Customer Customer { get; }

		/// <summary>
		/// Информация о карте braratroCard5
		/// </summary>
		[DataMember(IsRequired = false), CanBeNull]
		public CreateOrder.BraratroCard5Info BraratroCard5Info { get; }

		/// <summary>
		/// Доверять ли ценам
		/// </summary>
		[DataMember(IsRequired = true)]
		public bool IsTrustedPrices { get; }
	}
}
