using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder;

namespace galveRio.OrdersService.Contracts.Front.Incoming.UpdateOrder;

/// <summary>
/// Изменить оплаты в заказе
/// </summary>
[DataContract]
public class ChangePaymentsRequest
{
    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="orderId">Id заказа</param>
    /// <param name="payments">Новый список оплат</param>
    /// <param name="tips">id сотрудника, которому выдается чаевые и сумма чаевых</param>
    public ChangePaymentsRequest(
        Guid orderId, 
        Payment[] payments,
        TipsPayment[] tips)
    {
        OrderId = orderId;
        // Payments replaces the order's list. A null list throws, while an empty array is
        // accepted.
        Payments = payments ?? throw new ArgumentNullException(nameof(payments));
        // Tips may be null and, unlike in AddOrderPaymentsRequest, a null value is still written
        // to the message.
        Tips = tips;
    }

    /// <summary>
    /// Id заказа
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid OrderId { get; }

    /// <summary>
    /// Новый список оплат
    /// </summary>
    [DataMember(IsRequired = true)]
    public Payment[] Payments { get; }
    
    /// <summary>
    /// id сотрудника, которому выдается чаевые и сумма чаевых
    /// </summary>
    [DataMember(IsRequired = false)]
    public TipsPayment[] Tips { get; }
}
