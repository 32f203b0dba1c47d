/*
 * ApiException subtype whose message names the given system type through string interpolation. It
 * is sent with the correlation id, HTTP 400 Bad Request and the code
 * EXTERNAL_SYSTEM_NOT_CONNECTED.
 */
using System;
using System.Net;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Exceptions
{
	[DataContract]
	public class NotConnectedToExternalSystemException : ApiException
	{
		public NotConnectedToExternalSystemException(RedirectSystemType systemType, Guid correlationId)
			: base($"Specified organization is not connected to {systemType}. Please contact braratro support team.", correlationId, HttpStatusCode.BadRequest, "EXTERNAL_SYSTEM_NOT_CONNECTED")
		{

		}
	}
}
