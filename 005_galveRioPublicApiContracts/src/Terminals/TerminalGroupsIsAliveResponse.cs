/*
 * Response pairing a request's correlation ID with an array of terminal-group alive statuses; the
 * constructor refuses a null status array.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Terminals
{
	[DataContract]
	public class TerminalGroupsIsAliveResponse : IWithCorrelationId
	{
		public TerminalGroupsIsAliveResponse(Guid correlationId, TerminalGroupAliveInfo[] isAliveStatus)
		{
			CorrelationId = correlationId;
			// Throws for null, but an empty array is kept as-is.
			IsAliveStatus = isAliveStatus ?? throw new ArgumentNullException(nameof(isAliveStatus));
		}

		/// <summary>
		///     ID of request
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }

		[DataMember(IsRequired = true)]
		public TerminalGroupAliveInfo[] IsAliveStatus { get; }
	}
}
