using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Common;

namespace galveRio.OrdersService.Contracts.Front.Incoming;

/// <summary>
/// Отмена банкетной брони
/// </summary>
[DataContract]
public class CancelReserveRequest
{
    /// <summary>
    /// Отмена банкетной брони
    /// </summary>
    /// <param name="reserveId">id банкетной брони</param>
    /// <param name="cancelReason">Причина отмены банкетной брони</param>
    public CancelReserveRequest(Guid reserveId, ReserveCancelReason cancelReason)
    {
        // CancelReason is a required data member but is not null-checked here. If
        // ReserveCancelReason is a reference type, a null passes construction and only the
        // serializer's IsRequired rule stands against it.
        ReserveId = reserveId;
        CancelReason = cancelReason;
    }

    /// <summary>
    /// id банкетной брони
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid ReserveId { get; }

    /// <summary>
    /// Причина отмены банкетной брони
    /// </summary>
    [DataMember(IsRequired = true)]
    public ReserveCancelReason CancelReason { get; }
}
