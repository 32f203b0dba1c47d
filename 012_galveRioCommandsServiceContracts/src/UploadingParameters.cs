/*
 * Describes how collected logs are uploaded: the HTTP method, the target address, a timeout for
 * the operation and extra headers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace galveRio.CommandsService.Contracts.Front
{
	[DataContract]
	public class UploadingParameters
	{
		/// <summary>
		/// No argument is validated, so a null method, address or headers dictionary is stored even
		/// though each member is marked required.
		/// </summary>
		public UploadingParameters(string httpMethod, string uploadingAddress, TimeSpan operationTimeout, IDictionary<string,string> headers)
		{
			HttpMethod = httpMethod;
			UploadingAddress = uploadingAddress;
			OperationTimeout = operationTimeout;
			Headers = headers;
		}

		[DataMember(IsRequired = true)]
		public string HttpMethod { get; }
		
		[DataMember(IsRequired = true)]
		public string UploadingAddress { get; }

		[DataMember(IsRequired = true)]
		public TimeSpan OperationTimeout { get; }

		[DataMember(IsRequired = true)]
		public IDictionary<string,string> Headers { get; }
	}
}
