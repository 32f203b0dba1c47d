/*
 * Carries the result of collecting a terminal group's logs: the group's Id and Name, one
 * TerminalLog per terminal, and an optional list of files.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.CommandsService.Contracts.Front
{
	[DataContract]
	public class CollectedTerminalGroupFullLogsResponse
	{
		public CollectedTerminalGroupFullLogsResponse(Guid id, string name, TerminalLog[] terminalLogs,
			string[] filesList)
		{
			Id = id;
			Name = name;
			TerminalLogs = terminalLogs;
			FilesList = filesList;
		}
		
		[DataMember(IsRequired = true)]
		public Guid Id { get; }
		
		[DataMember(IsRequired = true)]
		public string Name { get; }

		[DataMember(IsRequired = true)]
		public TerminalLog[] TerminalLogs { get; }
		
		/// <summary>
		/// EmitDefaultValue = false leaves a null FilesList out of the serialized message.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public string[] FilesList { get; }
	}
}
