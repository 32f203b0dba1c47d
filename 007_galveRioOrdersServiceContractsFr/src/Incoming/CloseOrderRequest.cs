using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Common;

namespace galveRio.OrdersService.Contracts.Front.Incoming;

/// <summary>
/// Закрытия доставочного заказа
/// </summary>
[DataContract]
public class CloseOrderRequest
{
    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="orderId">Id заказа</param>
    /// <param name="chequeAdditionalInfo">Информация для печати вместе с чеком</param>
    /// <param name="deliveryDate">Дата, когда должен быть выполнен заказ</param>
    public CloseOrderRequest(
        Guid orderId,
        ChequeAdditionalInfo chequeAdditionalInfo,
        DateTime? deliveryDate)
    {
        // The cheque info and the delivery date are both optional. A null DeliveryDate leaves the
        // date to the receiving side.
        OrderId = orderId;
        ChequeAdditionalInfo = chequeAdditionalInfo;
        DeliveryDate = deliveryDate;
    }

    /// <summary>
    /// Id заказа
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid OrderId { get; }
    
    /// <summary>
    /// Информация для печати вместе с чеком
    /// </summary>
    [DataMember(IsRequired = false)]
    public ChequeAdditionalInfo ChequeAdditionalInfo { get; }

    /// <summary>
    /// Дата, когда должен быть выполнен заказ
    /// </summary>
    [DataMember(IsRequired = false)]
    public DateTime? DeliveryDate { get; }
}
