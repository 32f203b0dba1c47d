using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming;

/// <summary>
/// Назначить курьера-ecs на доставочный заказ
/// </summary>
[DataContract]
public sealed class UpdateOrderEcsCourierRequest
{
    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="orderId">Id заказа</param>
    /// <param name="courierName">Имя курьера</param>
    /// <param name="courierPhone">Телефон курьера</param>
    /// <param name="courierComment">Комментарий курьера</param>
    /// <param name="price">Стоимость доставки</param>
    public UpdateOrderEcsCourierRequest(
        Guid orderId,
        string courierName,
        string courierPhone,
        string courierComment,
        decimal price)
    {
        // Nothing is validated, so name, phone and comment may all be null.
        OrderId = orderId;
        CourierName = courierName;
        CourierPhone = courierPhone;
        CourierComment = courierComment;
        // Price is a non-nullable decimal with IsRequired = false. A missing value deserializes as
        // 0, which cannot be told apart from a free delivery.
        Price = price;
    }

    /// <summary>
    /// Id заказа
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid OrderId { get; }

    /// <summary>
    /// Имя курьера   
    /// </summary>
    [DataMember(IsRequired = false)]
    public string CourierName { get; }

    /// <summary>
    /// Телефон курьера   
    /// </summary>
    [DataMember(IsRequired = false)]
    public string CourierPhone { get; }

    /// <summary>
    /// Комментарий курьера   
    /// </summary>
    [DataMember(IsRequired = false)]
    public string CourierComment { get; }

    /// <summary>
    /// Стоимость доставки
    /// </summary>
    [DataMember(IsRequired = false)]
    public decimal Price { get; }
}
