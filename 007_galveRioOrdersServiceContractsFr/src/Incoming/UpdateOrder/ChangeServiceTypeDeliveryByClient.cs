using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming.UpdateOrder;

/// <summary>
/// Изменить тип доставки на "Самовывоз"
/// </summary>
[DataContract]
public class ChangeServiceTypeDeliveryByClient : ChangeServiceTypeRequest
{
    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="orderId">Id заказа</param>
    public ChangeServiceTypeDeliveryByClient(Guid orderId) : base(orderId)
    {
    }
}
