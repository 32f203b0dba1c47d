/*
 * Request announcing that a terminal group is alive, carrying that group as its required payload.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.TransportService.Contracts.Front
{
    [DataContract]
    public class ReportTerminalGroupAliveRequest
    {
        public ReportTerminalGroupAliveRequest(TerminalGroup terminalGroup)
        {
            // A null group is rejected here, but the public setter can still replace the value
            // afterwards.
            TerminalGroup = terminalGroup ?? throw new ArgumentNullException(nameof(terminalGroup));
        }

        [DataMember(IsRequired = true)]
        public TerminalGroup TerminalGroup { get; set; }
    }
}
