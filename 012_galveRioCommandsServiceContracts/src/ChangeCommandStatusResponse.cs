using System.Runtime.Serialization;

namespace galveRio.CommandsService.Contracts.Front
{
	/// <summary>
	/// Пустой ответ, на запрос изменения статуса команды.
	/// </summary>
	[DataContract]
	public class ChangeCommandStatusResponse
	{
	}
}
