/*
 * Serializable CommandStatus subtype for in-progress commands, adding no data of its own.
 */
using System.Runtime.Serialization;

namespace galveRio.CommandsService.Contracts.Front
{
	[DataContract]
	public class InProgressCommandStatus: CommandStatus
	{
		public InProgressCommandStatus()
		{
		}
	}
}
