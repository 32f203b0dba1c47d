using System;
using System.Runtime.Serialization;

namespace galveRio.CommandsService.Contracts.Front
{
	/// <summary>
	/// Передается в момент выполнения команды по управлению сервером рабочего места, когда статус команды изменился
	/// </summary>
	[DataContract]
	public class ChangeCommandStatusRequest
	{
		/// <summary>
		/// Null status is rejected here so every request carries either a success or an error
		/// outcome; the correlation id is taken as is, including Guid.Empty.
		/// </summary>
		public ChangeCommandStatusRequest(Guid correlationId, CommandStatus commandStatus)
		{
			CorrelationId = correlationId;
			CommandStatus = commandStatus ?? throw new ArgumentNullException(nameof(commandStatus));
		}

		/// <summary>
		/// Идентификатор выполняемой команды
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }

		/// <summary>
		/// Статус выполняемой команды
		/// </summary>
		[DataMember(IsRequired = true)]
		public CommandStatus CommandStatus { get; }
	}
}
