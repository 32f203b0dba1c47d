/*
 * Names one terminal and holds an optional Link string. TerminalName must not be null, while Link
 * defaults to null when omitted, as in new TerminalLog("T1").
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Transport
{
    [DataContract]
    public class TerminalLog
    {
        public TerminalLog(string terminalName, string link = null)
        {
            TerminalName = terminalName ?? throw new ArgumentNullException(nameof(terminalName));
            Link = link;
        }

        [DataMember(IsRequired = true)]
        public string TerminalName { get; }
        [DataMember(IsRequired = false)]
        public string Link { get; }
    }
}
