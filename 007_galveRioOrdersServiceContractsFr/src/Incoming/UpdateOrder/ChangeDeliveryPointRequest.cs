using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder;

namespace galveRio.OrdersService.Contracts.Front.Incoming.UpdateOrder;

/// <summary>
/// Изменить адрес в заказе доставки
/// </summary>
[DataContract]
public class ChangeDeliveryPointRequest
{
    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="orderId">Id заказа</param>
    /// <param name="newDeliveryPoint">Адрес доставки</param>
    /// <param name="autoCreateStreet">Автоматическое создание улицы (Если создание улицы запрещено для терминала/ресторана, данный параметр не сработает и будет взята ошибка)</param>
    public ChangeDeliveryPointRequest(
        Guid orderId,
        DeliveryPoint newDeliveryPoint, 
        bool autoCreateStreet)
    {
        OrderId = orderId;
        // A null address throws, so this request cannot remove the delivery point.
        NewDeliveryPoint = newDeliveryPoint ?? throw new ArgumentNullException(nameof(newDeliveryPoint));
        // AutoCreateStreet only asks for the street to be created. If the terminal or restaurant
        // forbids street creation, the request fails with an error instead of falling back.
        AutoCreateStreet = autoCreateStreet;
    }

    /// <summary>
    /// Id заказа
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid OrderId { get; }

    /// <summary>
    /// Адрес доставки
    /// </summary>
    [DataMember(IsRequired = true)]
    public DeliveryPoint NewDeliveryPoint { get; }

    /// <summary>
    /// Автоматическое создание улицы
    /// <br/>Если создание улицы запрещено для терминала/ресторана,
    /// <br/>данный параметр не сработает и будет взята ошибка
    /// </summary>
    [DataMember(IsRequired = false)]
    public bool AutoCreateStreet { get; }
}
