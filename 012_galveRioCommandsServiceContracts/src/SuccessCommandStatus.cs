using System.Runtime.Serialization;

namespace galveRio.CommandsService.Contracts.Front
{
	/// <summary>
	/// Статус команды, которая выполнилась успешно
	/// </summary>
	[DataContract]
	public class SuccessCommandStatus : CommandStatus
	{
	}
}
