/*
 * Error for a lookup that found no terminal group for a terminal in an organization. Both ids go
 * into the message, together with HTTP 400 and the code TERMINAL_GROUP_NOT_FOUND.
 */
using System;
using System.Net;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;

namespace galveRio.PublicApi.Contracts.Internal.Exceptions
{
	[DataContract]
	public class TerminalGroupNotFoundException : ApiException
	{
		public TerminalGroupNotFoundException(Guid correlationId, Guid terminalId, Guid organizationId)
			: base(
				$"Unable to find terminal group by terminal {terminalId} in organization {organizationId}",
				correlationId,
				HttpStatusCode.BadRequest,
				"TERMINAL_GROUP_NOT_FOUND")
		{
		}
	}
}
