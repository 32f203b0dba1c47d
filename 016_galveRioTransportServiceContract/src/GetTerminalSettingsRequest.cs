/*
 * Request for a terminal's settings by fingerprints and terminal id; fingerprints must not be
 * null, while TerminalId is optional in the contract.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.TransportService.Contracts
{
	[DataContract]
	public class GetTerminalSettingsRequest
	{
		public GetTerminalSettingsRequest(string fingerPrints, Guid terminalId)
		{
			FingerPrints = fingerPrints ?? throw new ArgumentNullException(nameof(fingerPrints));
			TerminalId = terminalId;
		}

		[DataMember(IsRequired = true)]
		public string FingerPrints { get; }

		[DataMember(IsRequired = false)]
		public Guid TerminalId { get; }
	}
}
