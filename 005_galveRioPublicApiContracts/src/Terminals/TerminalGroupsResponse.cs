using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Terminals
{
	/// <summary>
	///     Represents response with info about cook time for each terminal group
	/// </summary>
	[DataContract]
	public class TerminalGroupsResponse : IWithCorrelationId
	{
		/// <summary>
		///     Create response
		/// </summary>
		public TerminalGroupsResponse(Guid correlationId, RmsItemsResponseWrapper<TerminalGroup>[] terminalGroups,
			RmsItemsResponseWrapper<TerminalGroup>[] terminalGroupsInSleep)
		{
			// Both arrays must be non-null, so an empty result comes back as empty arrays rather
			// than nulls.
			CorrelationId = correlationId;
			TerminalGroups = terminalGroups ?? throw new ArgumentNullException(nameof(terminalGroups));
			// Sleeping groups are reported separately from active ones.
			TerminalGroupsInSleep = terminalGroupsInSleep ?? throw new ArgumentNullException(nameof(terminalGroupsInSleep));
		}

		/// <summary>
		///     ID of request
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }

		/// <summary>
		///     Terminals info
		/// </summary>
		[DataMember(IsRequired = true)]
		public RmsItemsResponseWrapper<TerminalGroup>[] TerminalGroups { get; }

		/// <summary>
		///     Collection of item must be empty
		/// </summary>
		[DataMember(IsRequired = true)]
		public RmsItemsResponseWrapper<TerminalGroup>[] TerminalGroupsInSleep { get; }
	}
}
