using System.Runtime.Serialization;
using galveRio.Common.Contracts;

namespace galveRio.CommandsService.Contracts.Front
{
	/// <summary>
	/// Статус выполненной команды
	/// </summary>
	[DataContract]
	[KnownDerivedType(typeof(SuccessCommandStatus), "Success", "state")]
	[KnownDerivedType(typeof(ErrorCommandStatus), "Error", "state")]
	[KnownDerivedType(typeof(InProgressCommandStatus), "InProgress", "state")]
	public abstract class CommandStatus
	{
	}
}
