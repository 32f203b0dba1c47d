using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.TipsTypes
{
	/// <summary>
	/// Response listing tip types for a request. The constructor rejects a null array, but the
	/// public setters can still assign null after construction.
	/// </summary>
	[DataContract]
	public class TipsTypesResponse : IWithCorrelationId
	{
		/// <summary>
		///     Создает экземпляр класса
		/// </summary>
		/// <param name="correlationId">Номер запроса</param>
		/// <param name="tipsTypes">Типы чаевых</param>
		public TipsTypesResponse(Guid correlationId, TipsType[] tipsTypes)
		{
			CorrelationId = correlationId;
			// An empty array is valid and means no tip types were found.
			TipsTypes = tipsTypes ?? throw new ArgumentNullException(nameof(tipsTypes));
		}

		/// <summary>
		///     ID запроса
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; set; }

		/// <summary>
		///     Типы чаевых
		/// </summary>
		[DataMember(IsRequired = true)]
		public TipsType[] TipsTypes { get; set; }
	}
}
