using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder;

namespace galveRio.OrdersService.Contracts.Front.Incoming.UpdateOrder;

/// <summary>
/// Коллекция для апдейта полей в заказе доставки
/// </summary>
public class ChangeSet
{
    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="items">Блюда, которые добавляются в заказ</param>
    /// <param name="combos">Список комбо, которые добавляются в заказ</param>
    /// <param name="payments">Оплаты</param>
    /// <param name="discountsInfo">Информация о скидках</param>
    /// <param name="braratroCard5Info">Данные для дисконтной программы braratro Card 5</param>
    /// <param name="comment">Комментарий к заказу</param>
    /// <param name="operatorId">Id оператора, который будет установлен вместо оператора заказа</param>
    public ChangeSet(
        OrderItem[] items, 
        Combo[] combos, 
        Payment[] payments, 
        DiscountsInfo discountsInfo, 
        BraratroCard5Info braratroCard5Info, 
        string comment, 
        Guid? operatorId)
    {
        // Every field is optional and unchecked. Null lists and values presumably mean that field
        // is left unchanged.
        Items = items;
        Combos = combos;
        Payments = payments;
        // DiscountsInfo and BraratroCard5Info are passed through as given, with no cross-check
        // against each other.
        DiscountsInfo = discountsInfo;
        BraratroCard5Info = braratroCard5Info;
        Comment = comment;
        // A non-null OperatorId replaces the order's operator. Null leaves it unset here.
        OperatorId = operatorId;
    }

    /// <summary>
    /// Блюда, которые добавляются в заказ
    /// </summary>
    [DataMember(IsRequired = false)]
    public OrderItem[] Items { get; }

    /// <summary>
    /// Список комбо, которые добавляются в заказ
    /// </summary>
    [DataMember(IsRequired = false)]
    public Combo[] Combos { get; }

    /// <summary>
    /// Оплаты
    /// </summary>
    [DataMember(IsRequired = false)]
    public Payment[] Payments { get; }

    /// <summary>
    /// Информация о скидках
    /// </summary>
    [DataMember(IsRequired = false)]
    public DiscountsInfo DiscountsInfo { get; }

    /// <summary>
    /// Данные для дисконтной программы braratro Card 5
    /// </summary>
    [DataMember(IsRequired = false)]
    public BraratroCard5Info BraratroCard5Info { get; }

    /// <summary>
    /// Комментарий к заказу
    /// </summary>
    [DataMember(IsRequired = false)]
    public string Comment { get; }

    /// <summary>
    /// Id оператора, который будет установлен вместо оператора заказа
    /// </summary>
    [DataMember(IsRequired = false)]
    public Guid? OperatorId { get; }
}
