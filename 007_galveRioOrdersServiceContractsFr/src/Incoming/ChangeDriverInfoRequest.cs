using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming;

/// <summary>
/// Изменить информацию о водителе в заказе
/// </summary>
[DataContract]
public class ChangeDriverInfoRequest
{
    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="orderId">Id заказа</param>
    /// <param name="driverId">Id водителя(при обнулении - null)</param>
    public ChangeDriverInfoRequest(
        Guid orderId, 
        Guid? driverId)
    {
        // A null DriverId is meaningful here: it clears the driver from the order rather than
        // leaving it unchanged.
        OrderId = orderId;
        DriverId = driverId;
    }

    /// <summary>
    /// Id заказа
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid OrderId { get; }

    /// <summary>
    /// Id водителя(при обнулении - null)
    /// </summary>
    [DataMember(IsRequired = false)]
    public Guid? DriverId { get; }
}
