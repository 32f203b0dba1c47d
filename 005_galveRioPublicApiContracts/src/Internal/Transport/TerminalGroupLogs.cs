/*
 * Log result for one terminal group: its Guid, its Name, which the constructor null-checks, and an
 * optional array of per-terminal TerminalLog entries. TerminalsLogs has a public setter and may be
 * null.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Transport
{
    [DataContract]
    public class TerminalGroupLogs
    {
        public TerminalGroupLogs(Guid id, string name, TerminalLog[] terminalsLogs)
        {
            Id = id;
            Name = name ?? throw new ArgumentNullException(nameof(name));
            TerminalsLogs = terminalsLogs;
        }

        [DataMember(IsRequired = true)]
        public Guid Id { get; }
        [DataMember(IsRequired = true)]
        public string Name { get; }
        [DataMember(IsRequired = false)]
        public TerminalLog[] TerminalsLogs { get; set; }
    }
}
