using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming;

/// <summary>
/// Печать пречека
/// </summary>
[DataContract]
public class PrintBillRequest
{
    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="orderId">id заказа</param>
    public PrintBillRequest(Guid orderId)
    {
        // The request carries only the order id. Everything printed on the pre-bill comes from the
        // stored order.
        OrderId = orderId;
    }

    /// <summary>
    /// id заказа
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid OrderId { get; }
}
