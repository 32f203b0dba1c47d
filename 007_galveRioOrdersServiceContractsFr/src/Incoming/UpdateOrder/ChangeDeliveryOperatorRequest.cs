using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming.UpdateOrder;

/// <summary>
/// Изменить оператора доставки в заказе доставки
/// </summary>
[DataContract]
public class ChangeDeliveryOperatorRequest
{
    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="orderId">Id заказа</param>
    /// <param name="operatorId">Id Оператора</param>
    public ChangeDeliveryOperatorRequest(
        Guid orderId,
        Guid operatorId)
    {
        // The operator id is non-nullable, so the operator can only be replaced, never removed.
        OrderId = orderId;
        OperatorId = operatorId;
    }

    /// <summary>
    /// Id заказа
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid OrderId { get; }

    /// <summary>
    /// Id Оператора
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid OperatorId { get; }
}
