/*
 * Pairs a terminal's name with the link to its collected logs, giving one entry per terminal in a
 * collection response.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.CommandsService.Contracts.Front
{
	[DataContract]
	public class TerminalLog
	{

		public TerminalLog(string terminalName, string link)
		{
			TerminalName = terminalName ?? throw new ArgumentNullException(nameof(terminalName));
			// Only the name is checked; a null Link is accepted.
			Link = link;
		}
		
		/// <summary>
		/// Имя терминала.
		/// </summary>
		[DataMember(IsRequired = true)]
		public string TerminalName { get; }
		
		/// <summary>
		/// Ссылка для скачивания логов.
		/// </summary>
		[DataMember(IsRequired = false)]
		public string Link { get; }
	}
}
