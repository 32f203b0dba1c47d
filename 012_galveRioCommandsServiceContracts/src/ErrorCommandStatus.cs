using System.Runtime.Serialization;

namespace galveRio.CommandsService.Contracts.Front
{
	/// <summary>
	/// Статус команды, завершившейся с ошибкой
	/// </summary>
	[DataContract]
	public class ErrorCommandStatus : CommandStatus
	{
		/// <summary>
		/// All three values are optional; ErrorReason is omitted from output when null.
		/// </summary>
		public ErrorCommandStatus(string exceptionTypeName, object exception, string errorReason = null)
		{
			ExceptionTypeName = exceptionTypeName;
			Exception = exception;
			ErrorReason = errorReason;
		}

		/// <summary>
		/// Тип ошибки
		/// </summary>
		[DataMember(IsRequired = false)]
		public string ExceptionTypeName { get; }

		/// <summary>
		/// Сообщение об ошибке
		/// </summary>
		[DataMember(IsRequired = false)]
		public object Exception { get; }

		/// <summary>
		/// Причина ошибки.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public string ErrorReason { get; }
	}
}
