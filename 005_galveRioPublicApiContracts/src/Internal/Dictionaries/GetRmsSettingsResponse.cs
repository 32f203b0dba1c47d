/*
 * Response combining one RmsSettings with an array of terminal-group info. Both parts are
 * required, and the constructor throws ArgumentNullException if either is null, so readers can
 * rely on both being present.
 */
namespace galveRio.PublicApi.Contracts.Internal.Dictionaries
{
	using System;
	using System.Runtime.Serialization;


	[DataContract]
	public class GetRmsSettingsResponse
	{
		public GetRmsSettingsResponse(RmsSettings rmsSettings, TerminalGroupInfo[] terminalGroupsInfo)
		{
			RmsSettings = rmsSettings ?? throw new ArgumentNullException(nameof(rmsSettings));
			TerminalGroupsInfo = terminalGroupsInfo ?? throw new ArgumentNullException(nameof(terminalGroupsInfo));
		}


		[DataMember(IsRequired = true)]
		public RmsSettings RmsSettings { get; }

		[DataMember(IsRequired = true)]
		public TerminalGroupInfo[] TerminalGroupsInfo { get; }
	}
}
