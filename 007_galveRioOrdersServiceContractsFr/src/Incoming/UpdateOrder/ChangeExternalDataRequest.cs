using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder;

namespace galveRio.OrdersService.Contracts.Front.Incoming.UpdateOrder;

/// <summary>
/// Изменить внешние данные заказа
/// </summary>
[DataContract]
public class ChangeExternalDataRequest
{
    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="orderId">Id заказа</param>
    /// <param name="externalData">Внешние данные заказа</param>
    public ChangeExternalDataRequest(
        Guid orderId,
        ExternalData[] externalData)
    {
        OrderId = orderId;
        // A null external data array throws. An empty array is accepted.
        ExternalData = externalData ?? throw new ArgumentNullException(nameof(externalData));
    }

    /// <summary>
    /// Id заказа
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid OrderId { get; }

    /// <summary>
    /// Внешние данные заказа
    /// </summary>
    [DataMember(IsRequired = true)]
    public ExternalData[] ExternalData { get; }
}
