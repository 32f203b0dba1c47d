using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder;

namespace galveRio.OrdersService.Contracts.Front.Incoming;

/// <summary>
/// Изменить позиции банкетного заказа
/// </summary>
[DataContract]
public class ChangeBanquetOrderItemsRequest
{
    /// <param name="reserveId">id банкетной брони</param>
    /// <param name="orderId">id банкетного заказа</param>
    /// <param name="items">Список блюд, которые добавляются в заказ</param>
    /// <param name="combos">Список комбо, которые добавляются в заказ</param>
    public ChangeBanquetOrderItemsRequest(
        Guid reserveId,
        Guid orderId, 
        OrderItem[] items, 
        Combo[] combos)
    {
        // Items and Combos are not null-checked, and both use EmitDefaultValue = false. A change
        // can therefore carry only dishes, only combos, or neither, and null lists vanish from the
        // message.
        ReserveId = reserveId;
        OrderId = orderId;
        Items = items;
        Combos = combos;
    }

    /// <summary>
    /// id банкетной брони
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid ReserveId { get; }

    /// <summary>
    /// id банкетного заказа
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid OrderId { get; }

    /// <summary>
    /// Список блюд, которые добавляются в заказ
    /// </summary>
    [DataMember(IsRequired = false, EmitDefaultValue = false)]
    public OrderItem[] Items { get; }

    /// <summary>
    /// Список комбо, которые добавляются в заказ
    /// </summary>
    [DataMember(IsRequired = false, EmitDefaultValue = false)]
    public Combo[] Combos { get; }
}
