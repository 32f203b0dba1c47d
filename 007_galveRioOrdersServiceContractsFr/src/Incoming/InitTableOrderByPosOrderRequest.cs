using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming;

/// <summary>
/// Найти или создать unsent заказ (по идентификаторам из posOrders)
/// </summary>
public class InitTableOrderByPosOrderRequest
{
    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="posOrderIds">id из posOrder</param>
    public InitTableOrderByPosOrderRequest(Guid[] posOrderIds)
    {
        // Null ids throw. An empty array passes, and the class has no [DataContract], as with
        // InitTableOrderRequest.
        PosOrderIds = posOrderIds ?? throw new ArgumentNullException(nameof(posOrderIds));
    }

    /// <summary>
    /// id из posOrder
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid[] PosOrderIds { get; }
}
