using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Errors
{
	/// <summary>
	/// Произошла ошибка, пока мы сохраняли заказ.
	/// </summary>
	[DataContract]
	public sealed class FullOrderUpdateError : ErrorInfo
	{
		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="inconsistentEntities">Сущности, которые не были найдены после обновления.</param>
		/// <param name="code">Код ошибки.</param>
		/// <param name="message">Информация об ошибке.</param>
		/// <param name="description">Полное описание ошибки.</param>
		public FullOrderUpdateError(UpdatingEntity[] inconsistentEntities, ErrorCode code, string message, string description)
			: base(code, message, description, null, null)
		{
			// May be null when no entities were found inconsistent after the update.
			InconsistentEntities = inconsistentEntities;
		}

		/// <summary>
		/// Несогласованные сущности
		/// </summary>
		[DataMember(IsRequired = false)]
		public UpdatingEntity[] InconsistentEntities { get; }
	}
}
