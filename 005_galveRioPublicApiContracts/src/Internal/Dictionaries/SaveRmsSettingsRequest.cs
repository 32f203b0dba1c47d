/*
 * Request writing RMS settings for one organization: the core MainRmsSettings plus
 * per-terminal-group settings. Both references throw ArgumentNullException when null, so an update
 * with no terminal groups must pass an empty array.
 */
namespace galveRio.PublicApi.Contracts.Internal.Dictionaries
{
	using System;
	using System.Runtime.Serialization;


	[DataContract]
	public class SaveRmsSettingsRequest
	{
		public SaveRmsSettingsRequest(
			Guid organizationId,
			MainRmsSettings rmsSettings,
			TerminalGroupSettings[] terminalGroupsSettings)
		{
			OrganizationId = organizationId;
			RmsSettings = rmsSettings ?? throw new ArgumentNullException(nameof(rmsSettings));
			TerminalGroupsSettings = terminalGroupsSettings ?? throw new ArgumentNullException(nameof(terminalGroupsSettings));
		}


		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; }


		[DataMember(IsRequired = true)]
		public MainRmsSettings RmsSettings { get; }


		[DataMember(IsRequired = true)]
		public TerminalGroupSettings[] TerminalGroupsSettings { get; }
	}
}
