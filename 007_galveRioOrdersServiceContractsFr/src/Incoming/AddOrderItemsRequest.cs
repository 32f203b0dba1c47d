using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder;

namespace galveRio.OrdersService.Contracts.Front.Incoming;

/// <summary>
/// Добавить позиции в заказ
/// </summary>
[DataContract]
public class AddOrderItemsRequest
{
    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="orderId">Id заказа</param>
    /// <param name="items">Список блюд, которые добавляются в заказ</param>
    /// <param name="combos">Список комбо, которые добавляются в заказ</param>
    /// <param name="autoServicePrint">Автоматическая печать служебной накладной. Если указано true, в пробитом заказе будет проставлено свойство "Служебная накладная". Если указано false, в пробитом заказе будет проставлено свойство "Не служебная накладная"</param>
    /// <param name="reserveId">При пробитии заказа по столу, id банкетной брони</param>
    public AddOrderItemsRequest(
        Guid orderId,
        OrderItem[] items,
        Combo[] combos,
        bool autoServicePrint,
        Guid? reserveId)
    {
        // Only Items is null-checked here. Combos and ReserveId may be null, and DataMember marks
        // both as not required, so a request without combos or a banquet reserve is valid.
        OrderId = orderId;
        // A null Items fails at construction, before the object can be serialized. An empty array
        // passes, so "nothing to add" has to be handled downstream rather than here.
        Items = items ?? throw new ArgumentNullException(nameof(items));
        Combos = combos;
        AutoServicePrint = autoServicePrint;
        ReserveId = reserveId;
    }

    /// <summary>
    /// Id заказа
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid OrderId { get; }

    /// <summary>
    /// Список блюд, которые добавляются в заказ
    /// </summary>
    [DataMember(IsRequired = true)]
    public OrderItem[] Items { get; }

    /// <summary>
    /// Список комбо, которые добавляются в заказ
    /// </summary>
    [DataMember(IsRequired = false)]
    public Combo[] Combos { get; }

    /// <summary>
    /// Автоматическая печать служебной накладной.
    /// <para>Если указано true, в пробитом заказе будет проставлено свойство "Служебная накладная".</para>
    /// <para>Если указано false, в пробитом заказе будет проставлено свойство "Не служебная накладная"</para>
    /// </summary>
    [DataMember(IsRequired = true)]
    public bool AutoServicePrint { get; }

    /// <summary>
    /// При пробитии заказа по столу, id банкетной брони
    /// </summary>
    [DataMember(IsRequired = false)]
    public Guid? ReserveId { get; }
}
