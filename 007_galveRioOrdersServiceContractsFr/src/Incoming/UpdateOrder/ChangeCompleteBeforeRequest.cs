using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming.UpdateOrder;

/// <summary>
/// Изменить время доставки в заказе
/// </summary>
[DataContract]
public class ChangeCompleteBeforeRequest
{
    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="orderId">Id заказа</param>
    /// <param name="newCompleteBefore">Новое время доставки</param>
    public ChangeCompleteBeforeRequest(
        Guid orderId,
        DateTime newCompleteBefore)
    {
        // The new time is a non-nullable DateTime, so this request always sets a time and cannot
        // clear it.
        OrderId = orderId;
        NewCompleteBefore = newCompleteBefore;
    }

    /// <summary>
    /// Id заказа
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid OrderId { get; }

    /// <summary>
    /// Новое время доставки
    /// </summary>
    [DataMember(IsRequired = true)]
    public DateTime NewCompleteBefore { get; }
}
