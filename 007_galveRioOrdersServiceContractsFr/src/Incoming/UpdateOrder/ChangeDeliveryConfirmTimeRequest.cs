using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming.UpdateOrder;

/// <summary>
/// Изменить время подтверждения доставочного заказа
/// </summary>
[DataContract]
public class ChangeDeliveryConfirmTimeRequest
{
    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="orderId">Id заказа</param>
    /// <param name="confirmTime">Новое время подтверждения(null при обнулении)</param>
    public ChangeDeliveryConfirmTimeRequest(
        Guid orderId,
        DateTime? confirmTime)
    {
        // A null ConfirmTime clears the confirmation time rather than leaving it unchanged.
        OrderId = orderId;
        ConfirmTime = confirmTime;
    }

    /// <summary>
    /// Id заказа
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid OrderId { get; }

    /// <summary>
    /// Новое время подтверждения(null при обнулении)
    /// </summary>
    [DataMember(IsRequired = false)]
    public DateTime? ConfirmTime { get; }
}
