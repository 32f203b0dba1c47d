/*
 * Error for a terminal group that is not alive. It passes ApiException a message containing the
 * group id, the correlation id, HTTP 400 and the code TERMINAL_GROUP_NOT_ALIVE.
 */
using System;
using System.Net;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;

namespace galveRio.PublicApi.Contracts.Internal.Exceptions
{
	[DataContract]
	public class TerminalGroupDeadException : ApiException
	{
		public TerminalGroupDeadException(Guid correlationId, Guid terminalGroupId)
			: base(
				$"Terminal group {terminalGroupId} is not alive, unable to send request.",
				correlationId,
				HttpStatusCode.BadRequest,
				"TERMINAL_GROUP_NOT_ALIVE")
		{
		}
	}
}
