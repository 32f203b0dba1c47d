/*
 * ApiException subtype that passes its base constructor a fixed timeout message, the given
 * correlation id, HTTP 400 Bad Request and the code EXTERNAL_SYSTEM_TIMEOUT.
 */
using System;
using System.Net;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;

namespace galveRio.PublicApi.Contracts.Exceptions
{
	[DataContract]
	public class ExternalSystemTimeoutException : ApiException
	{
		public ExternalSystemTimeoutException(Guid correlationId)
			: base("Unable to get response from the external system: timeout exceeded.", correlationId, HttpStatusCode.BadRequest, "EXTERNAL_SYSTEM_TIMEOUT")
		{
		}
	}
}
