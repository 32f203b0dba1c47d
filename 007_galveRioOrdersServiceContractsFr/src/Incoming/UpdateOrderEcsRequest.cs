using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming;

/// <summary>
/// Обновить курьера-ecs на доставочном заказе
/// </summary>
[DataContract]
public sealed class UpdateOrderEcsRequest
{
    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="orderId">Id заказа</param>
    /// <param name="serviceId">Id ресурса StaffOrder</param>
    /// <param name="serviceName">Именование ресурса StaffOrder</param>
    public UpdateOrderEcsRequest(
        Guid orderId, 
        Guid? serviceId, 
        string serviceName)
    {
        // ServiceId is nullable yet marked IsRequired = true. The member must appear in the
        // payload, but its value may be null.
        OrderId = orderId;
        ServiceId = serviceId;
        ServiceName = serviceName;
    }

    /// <summary>
    /// Id заказа
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid OrderId { get; }

    /// <summary>
    /// Id ресурса StaffOrder
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid? ServiceId { get; }

    /// <summary>
    /// Именование ресурса StaffOrder 
    /// </summary>
    [DataMember(IsRequired = false)]
    public string ServiceName { get; }
}
