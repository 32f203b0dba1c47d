using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder;

namespace galveRio.OrdersService.Contracts.Front.Incoming;

/// <summary>
/// Добавить оплаты (как в обычные, так и в банкетные заказы)
/// </summary>
[DataContract]
public class AddOrderPaymentsRequest
{
    /// <summary>
    /// <inheritdoc cref="AddOrderPaymentsRequest"/>
    /// </summary>
    /// <param name="orderId">id заказа</param>
    /// <param name="payments">Список оплат</param>
    /// <param name="reserveId">id банкетной брони</param>
    /// <param name="tips">id сотрудника, которому выдается чаевые и сумма чаевых</param>
    public AddOrderPaymentsRequest(
        Guid orderId,
        Payment[] payments,
        Guid? reserveId,
        TipsPayment[] tips)
    {
        // Payments is the only reference argument that is guarded. Tips and ReserveId stay
        // optional, so the same request covers both regular and banquet orders.
        OrderId = orderId;
        // An empty payments array passes the null check. Only a null array throws.
        Payments = payments ?? throw new ArgumentNullException(nameof(payments));
        ReserveId = reserveId;
        // Tips uses EmitDefaultValue = false, so a null tips array is left out of the serialized
        // message entirely instead of being written as null.
        Tips = tips;
    }

    /// <summary>
    /// id заказа
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid OrderId { get; }

    /// <summary>
    /// Список оплат
    /// </summary>
    [DataMember(IsRequired = true)]
    public Payment[] Payments { get; }

    /// <summary>
    /// id банкетной брони
    /// </summary>
    [DataMember(IsRequired = false)]
    public Guid? ReserveId { get; }
    
    /// <summary>
    /// id сотрудника, которому выдается чаевые и сумма чаевых
    /// </summary>
    [DataMember(IsRequired = false, EmitDefaultValue = false)]
    public TipsPayment[] Tips { get; }
}
