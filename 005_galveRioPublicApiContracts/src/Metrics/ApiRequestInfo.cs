/*
 * Records one API request for metrics: when it happened, its status code, the integration type,
 * the chain and RMS CRM ids, an error text and a correlation Guid.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Metrics
{
	[DataContract]
	public class ApiRequestInfo
	{
		public ApiRequestInfo(DateTime time, int statusCode, string integrationType, string chainCrmId, string rmsCrmId, string error, Guid? correlationId)
		{
			Time = time;
			StatusCode = statusCode;
			IntegrationType = integrationType;
			ChainCrmId = chainCrmId;
			RmsCrmId = rmsCrmId;
			Error = error;
			CorrelationId = correlationId;
		}

		[DataMember(IsRequired = true)]
		public DateTime Time { get; }

		[DataMember(IsRequired = true)]
		public int StatusCode { get; }

		/// <summary>
		/// EmitDefaultValue = false leaves these five members out of the output when they hold
		/// null. For example, a request with no error and no correlation id writes Time, StatusCode
		/// and only those strings that are set.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public string IntegrationType { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public string ChainCrmId { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public string RmsCrmId { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public string Error { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public Guid? CorrelationId { get; }
	}
}
