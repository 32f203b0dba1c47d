using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Errors
{
	/// <summary>
	/// Информация об ошибке
	/// </summary>
	[DataContract]
	public class ErrorInfo
	{
		/// <summary>
		/// Создаёт экземпляр класса <see cref="ErrorInfo"/>
		/// </summary>
		/// <param name="code">Код ошибки</param>
		/// <param name="message">Сообщение об ошибке</param>
		/// <param name="description">Описание ошибки</param>
		/// <param name="additionalData">Дополнительная информация</param>
		/// <param name="errorReason">Причина ошибки</param>
		public ErrorInfo(ErrorCode code, [CanBeNull] string message, [CanBeNull] string description, [CanBeNull] object additionalData = null, [CanBeNull] string errorReason = null)
		{
			// Code is the only required member; any of the text fields may be null.
			Code = code;
			Message = message;
			Description = description;
			// AdditionalData is typed as object, so the serializer must know its runtime type when
			// the error is serialized.
			AdditionalData = additionalData;
			ErrorReason = errorReason;
		}

		/// <summary>
		/// Код ошибки
		/// </summary>
		[DataMember(IsRequired = true)]
		public ErrorCode Code { get; }

		/// <summary>
		/// Сообщение об ошибке
		/// </summary>
		[DataMember(IsRequired = false), CanBeNull]
		public string Message { get; }

		/// <summary>
		/// Описание ошибки
		/// </summary>
		[DataMember(IsRequired = false), CanBeNull]
		public string Description { get; }

		/// <summary>
		/// Дополнительная информация
		/// </summary>
		[DataMember(IsRequired = false), CanBeNull]
		public object AdditionalData { get; }

		/// <summary>
		/// Причина ошибки
		/// </summary>
		[DataMember(IsRequired = false), CanBeNull]
		public string ErrorReason { get; }
	}
}
