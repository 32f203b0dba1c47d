using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;

namespace galveRio.OrdersService.Contracts.Front.Incoming.UpdateOrder;

/// <summary>
/// Изменить тип обслуживания заказа
/// </summary>
[DataContract]
[KnownDerivedType(typeof(ChangeServiceTypeDeliveryByCourier), "DeliveryByCourier", "newServiceType")]
[KnownDerivedType(typeof(ChangeServiceTypeDeliveryByClient), "DeliveryByClient", "newServiceType")]
public abstract class ChangeServiceTypeRequest
{
    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="orderId">Id заказа</param>
    public ChangeServiceTypeRequest(Guid orderId)
    {
        // The KnownDerivedType attributes select the subclass by the "newServiceType"
        // discriminator, "DeliveryByCourier" or "DeliveryByClient". A new service type needs a new
        // attribute here as well as a new subclass.
        OrderId = orderId;
    }

    /// <summary>
    /// Id заказа
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid OrderId { get; }
}
