/*
 * Reports a revision update as a correlation id, ApiLoginsCount, RmsGroupsCount and an optional
 * error message, the same shape as DetachApiLoginsResponse.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class UpdateApiLoginsRevisionResponse
	{
		/// <summary>
		/// Values are stored as passed; counts are not range-checked and errorMessage may be null.
		/// </summary>
		public UpdateApiLoginsRevisionResponse(Guid correlationId, int apiLoginsCount, int rmsGroupsCount, string errorMessage)
		{
			CorrelationId = correlationId;
			ApiLoginsCount = apiLoginsCount;
			RmsGroupsCount = rmsGroupsCount;
			ErrorMessage = errorMessage;
		}

		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }

		[DataMember(IsRequired = true)]
		public int ApiLoginsCount { get; }

		[DataMember(IsRequired = true)]
		public int RmsGroupsCount { get; }

		[DataMember(IsRequired = false)]
		public string ErrorMessage { get; }
	}
}
