using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder;

namespace galveRio.OrdersService.Contracts.Front.Incoming.UpdateOrder;

/// <summary>
/// Изменить тип доставки на "Доставка курьером"
/// </summary>
[DataContract]
public class ChangeServiceTypeDeliveryByCourier : ChangeServiceTypeRequest
{
    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="orderId">Id заказа</param>
    /// <param name="deliveryPoint">Адрес доставки</param>
    /// <param name="autoCreateStreet">Автоматическое создание улицы (Если создание улицы запрещено для терминала/ресторана, данный параметр не сработает и будет взята ошибка)</param>
    public ChangeServiceTypeDeliveryByCourier(
        Guid orderId, 
        DeliveryPoint deliveryPoint, 
        bool autoCreateStreet) 
        : base(orderId)
    {
        // Switching to courier delivery needs an address, so a null delivery point throws. The
        // order id is set by the base constructor before this runs.
        DeliveryPoint = deliveryPoint ?? throw new ArgumentNullException(nameof(deliveryPoint));
        // Street auto-creation is only a request. It fails with an error where street creation is
        // forbidden.
        AutoCreateStreet = autoCreateStreet;
    }

    /// <summary>
    /// Адрес доставки
    /// </summary>
    [DataMember(IsRequired = true)]
    public DeliveryPoint DeliveryPoint { get; }

    /// <summary>
    /// Автоматическое создание улицы
    /// <br/>Если создание улицы запрещено для терминала/ресторана,
    /// <br/>данный параметр не сработает и будет взята ошибка
    /// </summary>
    [DataMember(IsRequired = false)]
    public bool AutoCreateStreet { get; }
}
