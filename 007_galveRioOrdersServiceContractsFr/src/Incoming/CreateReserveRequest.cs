using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder;

namespace galveRio.OrdersService.Contracts.Front.Incoming;

/// <summary>
/// Создать бронь по заказу типа "Банкет"
/// </summary>
[DataContract]
public class CreateReserveRequest
{
    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="id">Внешний id</param>
    /// <param name="externalNumber">Внешний номер</param>
    /// <param name="order">Заказ</param>
    /// <param name="customer">Информация о госте</param>
    /// <param name="phone">Телефон</param>
    /// <param name="guestsCount">Количество гостей</param>
    /// <param name="comment">Комментарий</param>
    /// <param name="durationInMinutes">Планируемая длительность в минутах</param>
    /// <param name="shouldRemind">Напоминать ли о банкете	</param>
    /// <param name="tableIds">Id столов</param>
    /// <param name="estimatedStartTime">Планируемая дата и время исполнения (даты бытия)</param>
    /// <param name="eventType">Тип банкета</param>
    public CreateReserveRequest(
        Guid id,
        string externalNumber,
        OrderBase order,
        RegularCustomer customer,
        string phone,
        int guestsCount,
        string comment,
        long durationInMinutes,
        bool shouldRemind,
        Guid[] tableIds,
        DateTime estimatedStartTime,
        string eventType)
    {
        // Customer, Phone and TableIds are the only references guarded. Order may be null, which
        // allows a reserve to be created without an order.
        Id = id;
        ExternalNumber = externalNumber;
        Order = order;
        // Customer is guarded here because its data member is required. Phone is guarded for the
        // same reason.
        Customer = customer ?? throw new ArgumentNullException(nameof(customer));
        Phone = phone ?? throw new ArgumentNullException(nameof(phone));
        GuestsCount = guestsCount;
        // Comment is marked IsRequired = true but is not null-checked. A null comment passes
        // construction and is left to the serializer's required-member rule.
        Comment = comment;
        // The duration is a long count of minutes, and no range check is made here. For example,
        // 90 means a banquet planned for one and a half hours; zero or negative values are not
        // rejected.
        DurationInMinutes = durationInMinutes;
        ShouldRemind = shouldRemind;
        // Null tables throw. An empty array is still accepted.
        TableIds = tableIds ?? throw new ArgumentNullException(nameof(tableIds));
        EstimatedStartTime = estimatedStartTime;
        EventType = eventType;
    }

    /// <summary>
    /// Внешний id
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid Id { get; }

    /// <summary>
    /// Внешний номер
    /// </summary>
    [DataMember(IsRequired = false)]
    public string ExternalNumber { get; }

    /// <summary>
    ///  Заказ
    /// </summary>
    [DataMember(IsRequired = false)]
    public OrderBase Order { get; }

    /// <summary>
    /// Информация о госте
    /// </summary>
    [DataMember(IsRequired = true)]
    public RegularCustomer Customer { get; }

    /// <summary>
    /// Телефон
    /// </summary>
    [DataMember(IsRequired = true)]
    public string Phone { get; }

    /// <summary>
    /// Количество гостей
    /// </summary>
    [DataMember(IsRequired = true)]
    public int GuestsCount { get; }

    /// <summary>
    /// Комментарий
    /// </summary>
    [DataMember(IsRequired = true)]
    public string Comment { get; }

    /// <summary>
    /// Планируемая длительность в минутах
    /// </summary>
    [DataMember(IsRequired = true)]
    public long DurationInMinutes { get; }

    /// <summary>
    /// Напоминать ли о банкете	
    /// </summary>
    [DataMember(IsRequired = true)]
    public bool ShouldRemind { get; }

    /// <summary>
    /// Id столов
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid[] TableIds { get; }

    /// <summary>
    /// Планируемая дата и время исполнения (даты бытия)
    /// </summary>
    [DataMember(IsRequired = true)]
    public DateTime EstimatedStartTime { get; }

    /// <summary>
    /// Тип банкета
    /// </summary>
    [DataMember(IsRequired = false)]
    public string EventType { get; }
}
