/*
 * Immutable data contract recording when a command executed, how long it took and its command
 * type, with all three members marked required.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order;

[DataContract]
[SuppressMessage("ReSharper", "ClassCannotBeInstantiated")]
public sealed class ExecutionData
{
    /// <summary>
    /// The properties have no setters, so these assignments are the only way to set the values; an
    /// instance cannot change after it is constructed.
    /// </summary>
    public ExecutionData(DateTime executionTime, long duration, CommandType commandType)
    {
        ExecutionTime = executionTime;
        Duration = duration;
        CommandType = commandType;
    }
        
    [DataMember(IsRequired = true)]
    public DateTime ExecutionTime { get; }
        
    [DataMember(IsRequired = true)]
    public long Duration { get; }
        
    [DataMember(IsRequired = true)]
    public CommandType CommandType { get; }
}
