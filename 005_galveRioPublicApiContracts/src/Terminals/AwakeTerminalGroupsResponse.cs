using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Terminals
{
	/// <summary>
	///     Представляет ответ на запрос.
	/// </summary>
	[DataContract]
	public class AwakeTerminalGroupsResponse
	{
		/// <summary>
		///     Создает экземпляр ответа на запрос.
		/// </summary>
		public AwakeTerminalGroupsResponse(Guid[] successfullyProcessed, Guid[] failedProcessed)
		{
			// Either array may be null, which matches their non-required data members.
			SuccessfullyProcessed = successfullyProcessed;
			// An ID lands here when it could not be processed, for example when it is out of date.
			FailedProcessed = failedProcessed;
		}

		/// <summary>
		///     Успешно обработанные группы.
		/// </summary>
		[DataMember(IsRequired = false)]
		public Guid[] SuccessfullyProcessed { get; }

		/// <summary>
		///     Не обработанные группы. Могут быть вызваны неактуальным ID.
		/// </summary>
		[DataMember(IsRequired = false)]
		public Guid[] FailedProcessed { get; }
	}
}
