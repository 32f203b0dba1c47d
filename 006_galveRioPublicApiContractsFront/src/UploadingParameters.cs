/*
 * Immutable data-contract upload settings: HTTP method, target address, timeout and headers. The
 * constructor does no validation, so null strings or headers pass through.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace galveRio.PublicApi.Contracts.Front
{
	[DataContract]
	public class UploadingParameters
	{
		public UploadingParameters(string httpMethod,
		string uploadingAddress,
		TimeSpan operationTimeout,
		IDictionary<string, string> headers)
		{
			HttpMethod = httpMethod;
			UploadingAddress = uploadingAddress;
			OperationTimeout = operationTimeout;
			// The caller's dictionary reference is kept, not copied, so later changes to it show
			// here.
			Headers = headers;
		}

		[DataMember(IsRequired = true)]
		public string HttpMethod { get; }

		[DataMember(IsRequired = true)]
		public string UploadingAddress { get; }

		[DataMember(IsRequired = true)]
		public TimeSpan OperationTimeout { get; }

		[DataMember(IsRequired = true)]
		public IDictionary<string, string> Headers { get; }
	}
}
