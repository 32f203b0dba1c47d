/*
 * Reports the outcome of a transport change per CRM id: a required correlation id, optional
 * succeeded and failed id lists, and an optional error text.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Dictionaries
{
	[DataContract]
	public class EnableTransportForRmsResponse
	{
		public EnableTransportForRmsResponse(Guid correlationId, string[] succededCrmIds, string[] failedCrmIds, string errorMessage)
		{
			CorrelationId = correlationId;
			// The arrays and the message are stored as passed with no null check, so an absent
			// list arrives as null.
			SuccededCrmIds = succededCrmIds;
			FailedCrmIds = failedCrmIds;
			ErrorMessage = errorMessage;
		}

		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }

		[DataMember(IsRequired = false)]
		public string[] SuccededCrmIds { get; }

		[DataMember(IsRequired = false)]
		public string[] FailedCrmIds { get; set; }

		[DataMember(IsRequired = false)]
		public string ErrorMessage { get; set; }
	}
}
