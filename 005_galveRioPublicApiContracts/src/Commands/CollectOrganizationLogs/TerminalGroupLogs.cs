/*
 * Per-terminal-group outcome of a log collection: the group's id, name and status, plus one
 * TerminalLog per terminal with its name and an optional link to its logs.
 */
namespace galveRio.PublicApi.Contracts.Commands.CollectOrganizationLogs
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Terminal group logs.
    /// </summary>
    [DataContract]
    public class TerminalGroupLogs
    {
        public TerminalGroupLogs(Guid id, string name, TerminalGroupLogsStatus terminalGroupLogsStatus, TerminalLog[] terminalsLogs)
        {
            Id = id;
            // Name is required and null-checked. TerminalsLogs may be null and is marked optional.
            Name = name ?? throw new ArgumentNullException(nameof(name));
            TerminalGroupLogsStatus = terminalGroupLogsStatus;
            // TerminalsLogs has a public setter, so the list can be replaced after construction;
            // the status setter is private.
            TerminalsLogs = terminalsLogs;
        }

        /// <summary>
        /// Id.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        /// <summary>
        /// Name.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Name { get; }

        /// <summary>
        /// Terminal group logs status.
        /// </summary>
        [DataMember(IsRequired = true)]
        public TerminalGroupLogsStatus TerminalGroupLogsStatus { get; private set; }

        /// <summary>
        /// Terminal logs.
        /// </summary>
        [DataMember(IsRequired = false)]
        public TerminalLog[] TerminalsLogs { get; set; }
    }

    /// <summary>
    /// One terminal's entry within a terminal group's logs.
    /// </summary>
    [DataContract]
    public class TerminalLog
    {
        /// <summary>
        /// Link defaults to null, so an entry can be built from the terminal name alone.
        /// </summary>
        public TerminalLog(string terminalName, string link = null)
        {
            // Null names throw ArgumentNullException.
            TerminalName = terminalName ?? throw new ArgumentNullException(nameof(terminalName));
            Link = link;
        }

        /// <summary>
        /// Terminal name.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string TerminalName { get; }

        /// <summary>
        /// Logs link.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Link { get; }
    }
}
