using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming;

/// <summary>
/// Назначить курьера на доставочный заказ
/// </summary>
[DataContract]
public class UpdateOrderCourierRequest
{
    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="orderId">Id заказа</param>
    /// <param name="courierId">Id курьера</param>
    public UpdateOrderCourierRequest(Guid orderId, Guid courierId)
    {
        // Both ids are non-nullable Guids, so this request can only assign a courier, never clear
        // one. Clearing goes through ChangeDriverInfoRequest with a null driver.
        OrderId = orderId;
        CourierId = courierId;
    }

    /// <summary>
    /// Id заказа
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid OrderId { get; }

    /// <summary>
    /// Id курьера
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid CourierId { get; }
}
