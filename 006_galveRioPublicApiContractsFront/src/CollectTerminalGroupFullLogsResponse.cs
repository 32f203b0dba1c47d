/*
 * Models a reply carrying an array of TerminalLog entries, each pairing a required terminal name
 * with a link that may be null.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Front
{
    public class CollectTerminalGroupFullLogsResponse
    {
        public CollectTerminalGroupFullLogsResponse(TerminalLog[] terminalLogs)
        {
            // Null is accepted here without a check, unlike TerminalName below.
            TerminalLogs = terminalLogs;
        }

        [DataMember(IsRequired = true)]
        public TerminalLog[] TerminalLogs { get; }
    }
    
    public class TerminalLog
    {
        public TerminalLog(string terminalName, string link)
        {
            TerminalName = terminalName ?? throw new System.ArgumentNullException(nameof(terminalName));
            // Link is not checked, so a log entry may have no link.
            Link = link;
        }

        [DataMember(IsRequired = true)]
        public string TerminalName { get; }

        [DataMember(IsRequired = false)]
        public string Link { get; }
    }
}
