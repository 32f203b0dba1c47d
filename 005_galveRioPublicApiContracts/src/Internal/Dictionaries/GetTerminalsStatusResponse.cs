/*
 * Response carrying an array of TerminalStatus entries. The constructor throws on null, so an
 * empty result must be sent as an empty array.
 */
namespace galveRio.PublicApi.Contracts.Internal.Dictionaries
{
	using System;
	using System.Runtime.Serialization;


	[DataContract]
	public class GetTerminalsStatusResponse
	{
		public GetTerminalsStatusResponse(TerminalStatus[] terminalStatuses)
		{
			TerminalStatuses = terminalStatuses ?? throw new ArgumentNullException(nameof(terminalStatuses));
		}


		[DataMember(IsRequired = true)]
		public TerminalStatus[] TerminalStatuses { get; }
	}
}
