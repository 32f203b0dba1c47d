using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming;

/// <summary>
/// Изменить запланированное время банкета
/// </summary>
[DataContract]
public class ChangeReserveEstimatedStartTimeRequest
{
    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="reserveId">Id банкетной брони</param>
    /// <param name="newEstimatedStartTime">Новое запланированное время банкета</param>
    public ChangeReserveEstimatedStartTimeRequest(
        Guid reserveId, 
        DateTime newEstimatedStartTime)
    {
        // NewEstimatedStartTime is a non-nullable DateTime, so default(DateTime) cannot be told
        // apart from a real value at this level. The Kind of the value is passed as given.
        ReserveId = reserveId;
        NewEstimatedStartTime = newEstimatedStartTime;
    }

    /// <summary>
    /// Id банкетной брони
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid ReserveId { get; }

    /// <summary>
    /// Новое запланированное время банкета
    /// </summary>
    [DataMember(IsRequired = true)]
    public DateTime NewEstimatedStartTime { get; }
}
