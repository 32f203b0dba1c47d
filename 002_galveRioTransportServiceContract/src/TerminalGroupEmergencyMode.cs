/*
 * Carries one flag telling whether the group's terminals work over HTTP, and the flag may be
 * absent from the payload.
 */
using System.Runtime.Serialization;

namespace galveRio.TransportService.Contracts.Front
{
    [DataContract]
    public class TerminalGroupEmergencyMode
	{
		public TerminalGroupEmergencyMode(bool terminalWorkOnHttp)
		{
			TerminalWorkOnHttp = terminalWorkOnHttp;
		}

		[DataMember(IsRequired = false)]
		public bool TerminalWorkOnHttp { get; }
	}
}
