using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming;

/// <summary>
/// Изменить столы в банкетной брони
/// </summary>
[DataContract]
public class ChangeReserveTablesRequest
{
    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="reserveId">Id банкетной брони</param>
    /// <param name="tableIds">Id столов</param>
    public ChangeReserveTablesRequest(Guid reserveId, Guid[] tableIds)
    {
        ReserveId = reserveId;
        // Null tables throw. An empty array is accepted and would replace the reserve's tables
        // with none.
        TableIds = tableIds ?? throw new ArgumentNullException(nameof(tableIds));
    }

    /// <summary>
    /// Id банкетной брони
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid ReserveId { get; }

    /// <summary>
    /// Id столов
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid[] TableIds { get; }
}
