/*
 * Carries a terminal's external id, name and plugin version as an immutable data contract; the id
 * and name are marked required for serialization, the plugin version optional.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.TransportService.Contracts.FrontPlugin.DigitalSignage
{
	[DataContract]
	public class GetTerminalSettingsRequest
	{
		public GetTerminalSettingsRequest(Guid terminalExternalId, string terminalName, string pluginVersion)
		{
			TerminalExternalId = terminalExternalId;
			// A null name is rejected here to match its required mark, while a null plugin version
			// is accepted.
			TerminalName = terminalName ?? throw new ArgumentNullException(nameof(terminalName));
			PluginVersion = pluginVersion;
		}

		[DataMember(IsRequired = true)]
		public Guid TerminalExternalId { get; }

		[DataMember(IsRequired = true)]
		public string TerminalName { get; }

		[DataMember(IsRequired = false)]
		public string PluginVersion { get; }
	}
}
