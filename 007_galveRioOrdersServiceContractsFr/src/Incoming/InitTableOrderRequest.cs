using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming;

/// <summary>
/// Найти или создать unsent заказ
/// </summary>
public class InitTableOrderRequest
{
    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="organizationId">id заведения</param>
    /// <param name="terminalGroupId">id группы терминалов</param>
    /// <param name="tableIds">id столов</param>
    public InitTableOrderRequest(Guid organizationId, Guid terminalGroupId, Guid[] tableIds)
    {
        // This type carries no [DataContract]. Its DataMember attributes apply only if the
        // serializer honours them without one.
        OrganizationId = organizationId;
        TerminalGroupId = terminalGroupId;
        // Null tables throw. An empty array still passes.
        TableIds = tableIds ?? throw new ArgumentNullException(nameof(tableIds));
    }

    /// <summary>
    /// id заведения
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid OrganizationId { get; }

    /// <summary>
    /// id группы терминалов
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid TerminalGroupId { get; }

    /// <summary>
    /// id столов
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid[] TableIds { get; }
}
