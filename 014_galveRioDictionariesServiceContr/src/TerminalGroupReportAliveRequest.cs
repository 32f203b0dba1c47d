/*
 * Serializable request that wraps a single terminal group as its required member.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.DictionariesService.Contracts.Front
{
	[DataContract]
	public class TerminalGroupReportAliveRequest
	{
		public TerminalGroupReportAliveRequest (TerminalGroup terminalGroup)
		{
			// Only the constructor checks for null; the public setter performs no check.
			TerminalGroup = terminalGroup ?? throw new ArgumentNullException (nameof (terminalGroup));
		}

		[DataMember (IsRequired = true)]
		public TerminalGroup TerminalGroup { get; set; }
	}
}
