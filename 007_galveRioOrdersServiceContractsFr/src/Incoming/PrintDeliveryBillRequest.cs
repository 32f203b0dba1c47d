using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming;

/// <summary>
/// Печать одного доп. чека для доставки
/// </summary>
[DataContract]
public class PrintDeliveryBillRequest
{
    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="orderId">id заказа</param>
    public PrintDeliveryBillRequest(Guid orderId)
    {
        // Each request prints a single additional delivery cheque, so printing several copies
        // takes several requests.
        OrderId = orderId;
    }

    /// <summary>
    /// id заказа
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid OrderId { get; }
}
