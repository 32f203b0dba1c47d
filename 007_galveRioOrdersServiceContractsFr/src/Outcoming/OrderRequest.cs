/*
 * Immutable data-contract snapshot of a delivery order. It holds identifiers, customer and phone,
 * delivery point, sum and number, status values, cancel and courier details, lifecycle timestamps,
 * staff and marketing references, and item, combo, payment and discount arrays. It also holds the
 * order type, route position, versioning numbers and the terminal group. The constructor assigns
 * each argument to a property with no public setter. Only customer, phone, guests, items, order
 * type and terminal group are null-checked, each throwing ArgumentNullException; everything else
 * is stored as passed and nothing is recomputed.
 */
using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Outcoming.Common;
using galveRio.OrdersService.Contracts.Front.Outcoming.Order;
using galveRio.OrdersService.Contracts.Front.Common;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Outcoming
{
    [DataContract]
    public class OrderRequest
    {
        public OrderRequest(
            Guid id,
            Guid deliveryId,
            Guid? parentDeliveryId,
            Customer customer,
            string phone,
            DeliveryPoint deliveryPoint,
            decimal sum,
            int number,
            string sourceKey,
            OrderStatus status,
            DeliveryStatus deliveryStatus,
            CancelInfo cancelInfo,
            CourierInfo courierInfo,
            DateTime completeBefore,
            DateTime whenCreated,
            DateTime? whenConfirmed,
            DateTime? whenPrinted,
            DateTime? whenBillPrinted,
            DateTime? whenSended,
            DateTime? whenDelivered,
            DateTime? whenClosed,
            string comment,
            Problem problem,
            Employee @operator,
            Conception conception,
            MarketingSource marketingSource,
            long? durationInMinutes,
            GuestsInfo guests,
            [NotNull] OrderItem[] items,
            [CanBeNull] OrderCombo[] combos,
            [CanBeNull] PaymentItem[] payments,
            [CanBeNull] DiscountItem[] discounts,
            [NotNull] OrderType orderType,
            int? indexInCourierRoute,
            long timestamp,
            int frontRevision,
            [NotNull] TerminalGroup terminalGroup
        )
        {
            // Id and DeliveryId are separate Guids; ParentDeliveryId is nullable, so an order
            // without a parent delivery carries null rather than Guid.Empty.
            Id = id;
            DeliveryId = deliveryId;
            ParentDeliveryId = parentDeliveryId;
            // Customer is an abstract base type, so the runtime value is a concrete subclass; a
            // null one throws before any later property is set.
            Customer = customer ?? throw new ArgumentNullException(nameof(customer));
            // Phone must not be null, but an empty string is accepted.
            Phone = phone ?? throw new ArgumentNullException(nameof(phone));
            // DeliveryPoint is optional and is stored as null when absent.
            DeliveryPoint = deliveryPoint;
            // Sum is taken as supplied and is not recomputed from Items, Payments or Discounts, so
            // these values can disagree if the caller passes inconsistent figures.
            Sum = sum;
            Number = number;
            SourceKey = sourceKey;
            // Status and DeliveryStatus are stored independently; the constructor does not check
            // that they agree with each other or with the timestamps.
            Status = status;
            DeliveryStatus = deliveryStatus;
            // CancelInfo and CourierInfo are optional and are stored as null when absent.
            CancelInfo = cancelInfo;
            CourierInfo = courierInfo;
            // CompleteBefore and WhenCreated are non-nullable and required. The later milestone
            // times are nullable, so a step not yet reached is null rather than DateTime.MinValue.
            CompleteBefore = completeBefore;
            WhenCreated = whenCreated;
            // The milestone times are not checked for order; for example, a WhenDelivered earlier
            // than WhenSended is stored as given.
            WhenConfirmed = whenConfirmed;
            WhenPrinted = whenPrinted;
            WhenBillPrinted = whenBillPrinted;
            WhenSended = whenSended;
            WhenDelivered = whenDelivered;
            WhenClosed = whenClosed;
            Сomment = comment;
            // Problem, Operator, Conception and MarketingSource are optional references and are
            // stored as null when absent.
            Problem = problem;
            Operator = @operator;
            Conception = conception;
            MarketingSource = marketingSource;
            // DurationInMinutes is nullable, so a missing duration stays distinct from zero
            // minutes.
            DurationInMinutes = durationInMinutes;
            // A null guests value throws ArgumentNullException, which matches the required
            // GuestsInfo member.
            Guests = guests ?? throw new ArgumentNullException(nameof(guests));
            // Items must be non-null but may be empty; a zero-length array passes the check.
            Items = items ?? throw new ArgumentNullException(nameof(items));
            // Combos, Payments and Discounts keep null distinct from an empty array, so readers
            // must handle both cases.
            Combos = combos;
            Payments = payments;
            Discounts = discounts;
            // OrderType is compared with null, so it is a reference type here, and it is required
            // in the payload.
            OrderType = orderType ?? throw new ArgumentNullException(nameof(orderType));
            // IndexInCourierRoute is nullable and has no range check, so zero or negative values
            // are stored as given.
            IndexInCourierRoute = indexInCourierRoute;
            // Timestamp and FrontRevision are plain numbers copied as passed; the constructor
            // neither increments nor compares them.
            Timestamp = timestamp;
            FrontRevision = frontRevision;
            // This is the last check in the constructor: a null terminal group throws only after
            // all earlier properties are assigned, which is harmless because the instance is never
            // returned.
            TerminalGroup = terminalGroup ?? throw new ArgumentNullException(nameof(terminalGroup));
        }

        /// <summary>
        /// идентификатор заказа
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        /// <summary>
        /// идентификатор доставки
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid DeliveryId { get; }

        /// <summary>
        /// идентификатор родительской доставки
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid? ParentDeliveryId { get; }

        /// <summary>
        /// Клиент
        /// </summary>
        [DataMember(IsRequired = true)]
        [NotNull]
        public Customer Customer { get; }

        /// <summary>
        /// Телефон заказчика
        /// </summary>
        [DataMember(IsRequired = true)]
        [NotNull]
        public string Phone { get; }

        /// <summary>
        /// Адрес доставки
        /// </summary>
        [DataMember(IsRequired = false)]
        [CanBeNull]
        public DeliveryPoint DeliveryPoint { get; }

        /// <summary>
        /// Сумма заказа
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal Sum { get; }

        /// <summary>
        /// Номер заказа
        /// </summary>
        [DataMember(IsRequired = true)]
        public int Number { get; }

        /// <summary>
        /// Ключ источника
        /// </summary>
        [DataMember(IsRequired = false)]
        [CanBeNull]
        public string SourceKey { get; }

        /// <summary>
        /// Статус заказа
        /// </summary>
        [DataMember(IsRequired = true)]
        public OrderStatus Status { get; }

        /// <summary>
        /// Статус доставки
        /// </summary>
        [DataMember(IsRequired = true)]
        public DeliveryStatus DeliveryStatus { get; }

        /// <summary>
        /// Информация об отмене
        /// </summary>
        [DataMember(IsRequired = false)]
        [CanBeNull]
        public CancelInfo CancelInfo { get; }

        /// <summary>
        /// Информация о курьере
        /// </summary>
        [DataMember(IsRequired = false)]
        [CanBeNull]
        public CourierInfo CourierInfo { get; }

        /// <summary>
        /// Доставить к
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime CompleteBefore { get; }

        /// <summary>
        /// Создан
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime WhenCreated { get; }

        /// <summary>
        /// Подтвержден
        /// </summary>
        [DataMember(IsRequired = false)]
        public DateTime? WhenConfirmed { get; }

        /// <summary>
        /// Напечатан на сервере
        /// </summary>
        [DataMember(IsRequired = false)]
        public DateTime? WhenPrinted { get; }

        /// <summary>
        /// Пречек напечатан
        /// </summary>
        [DataMember(IsRequired = false)]
        public DateTime? WhenBillPrinted { get; }

        /// <summary>
        /// Отправлен к доставке
        /// </summary>
        [DataMember(IsRequired = false)]
        public DateTime? WhenSended { get; }

        /// <summary>
        /// Доставлен
        /// </summary>
        [DataMember(IsRequired = false)]
        public DateTime? WhenDelivered { get; }

        /// <summary>
        /// Закрыт
        /// </summary>
        [DataMember(IsRequired = false)]
        public DateTime? WhenClosed { get; }

        /// <summary>
        /// Комментарий
        /// </summary>
        [DataMember(IsRequired = false)]
        [CanBeNull]
        public string Сomment { get; }

        /// <summary>
        /// Проблемы
        /// </summary>
        [DataMember(IsRequired = false)]
        [CanBeNull]
        public Problem Problem { get; }

        /// <summary>
        /// Сотрудник, принял заказ
        /// </summary>
        [DataMember(IsRequired = false)]
        [CanBeNull]
        public Employee Operator { get; }

        /// <summary>
        /// Концепция контрагента
        /// </summary>
        [DataMember(IsRequired = false)]
        [CanBeNull]
        public Conception Conception { get; }

        /// <summary>
        /// Источник маркетинга
        /// </summary>
        [DataMember(IsRequired = false)]
        [CanBeNull]
        public MarketingSource MarketingSource { get; }

        /// <summary>
        /// Общее время доставки
        /// </summary>
        [DataMember(IsRequired = false)]
        public long? DurationInMinutes { get; }

        /// <summary>
        /// Информация о госте
        /// </summary>
        [DataMember(IsRequired = true)]
        [NotNull]
        public GuestsInfo Guests { get; }

        /// <summary>
        /// Элементы заказа
        /// </summary>
        [DataMember(IsRequired = true)]
        [NotNull]
        public OrderItem[] Items { get; }

        /// <summary>
        /// Комбо-дисконты
        /// </summary>
        [DataMember(IsRequired = false)]
        [CanBeNull]
        public OrderCombo[] Combos { get; }

        /// <summary>
        /// Элементы оплаты
        /// </summary>
        [DataMember(IsRequired = false)]
        [CanBeNull]
        public PaymentItem[] Payments { get; }

        /// <summary>
        /// Скидки
        /// </summary>
        [DataMember(IsRequired = false)]
        [CanBeNull]
        public DiscountItem[] Discounts { get; }

        /// <summary>
        /// Тип заказа
        /// </summary>
        [DataMember(IsRequired = true)]
        [NotNull]
        public OrderType OrderType { get; }

        /// <summary>
        /// Порядковый номер заказа в маршруте курьера
        /// </summary>
        [DataMember(IsRequired = false)]
        public int? IndexInCourierRoute { get; }

        /// <summary>
        /// елемент версионности (накатывается на сервере)
        /// </summary>
        [DataMember(IsRequired = true)]
        public long Timestamp { get; }

        /// <summary>
        /// FrontRevision is required in the payload, so a serialized order always carries it,
        /// including a value of zero.
        /// </summary>
        [DataMember(IsRequired = true)]
        public int FrontRevision { get; }

        /// <summary>
        /// Unlike the other properties, TerminalGroup has a private setter, so code inside this
        /// class could change it after construction; the constructor is the only place that assigns
        /// it.
        /// </summary>
        [DataMember(IsRequired = true)]
        [NotNull]
        public TerminalGroup TerminalGroup { get; private set; }
    }
}
