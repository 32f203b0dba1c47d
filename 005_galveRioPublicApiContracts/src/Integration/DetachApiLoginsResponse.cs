/*
 * Reports a detach result as a correlation id, two counts, ApiLoginsCount and RmsGroupsCount, and
 * an optional error message.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class DetachApiLoginsResponse
	{
		/// <summary>
		/// Counts are stored as given with no range check, and errorMessage may be null.
		/// </summary>
		public DetachApiLoginsResponse(Guid correlationId, int apiLoginsCount, int rmsGroupsCount, string errorMessage)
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
