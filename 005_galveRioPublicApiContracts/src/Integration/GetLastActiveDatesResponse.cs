/*
 * Returns last-active dates keyed by Guid in three maps, for organizations, terminal groups and
 * disconnected clients, along with a correlation id.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class GetLastActiveDatesResponse : IWithCorrelationId
	{
		/// <summary>
		/// None of the dictionaries is null-checked or copied; the response keeps the caller's
		/// instances, so later changes to them show through the properties.
		/// </summary>
		public GetLastActiveDatesResponse(Guid correlationId, IDictionary<Guid, DateTime> organizations, IDictionary<Guid, DateTime> terminalGroups, IDictionary<Guid, DateTime> disconnectedClients)
		{
			CorrelationId = correlationId;
			Organizations = organizations;
			TerminalGroups = terminalGroups;
			DisconnectedClients = disconnectedClients;
		}

		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }

		/// <summary>
		/// Typed as IDictionary, so the concrete map type is left to the caller.
		/// </summary>
		[DataMember(IsRequired = false)]
		public IDictionary<Guid, DateTime> Organizations { get; }

		[DataMember(IsRequired = false)]
		public IDictionary<Guid, DateTime> TerminalGroups { get; }

		[DataMember(IsRequired = false)]
		public IDictionary<Guid, DateTime> DisconnectedClients { get; }
	}
}
