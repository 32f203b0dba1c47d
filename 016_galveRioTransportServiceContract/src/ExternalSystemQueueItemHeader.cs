/*
 * Immutable header of an external-system queue entry: correlation id, route, timeout, revision and
 * optional string headers. Only the route is null-checked; timeout and revision are stored without
 * validation.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace galveRio.TransportService.Contracts
{
	[DataContract]
	public class ExternalSystemQueueItemHeader
	{
		public ExternalSystemQueueItemHeader(
			Guid correlationId,
			string route,
			int timeout,
			long revision,
			IDictionary<string, string> headers = null)
		{
			CorrelationId = correlationId;
			Route = route ?? throw new ArgumentNullException(nameof(route));
			Timeout = timeout;
			Headers = headers;
			Revision = revision;
		}

		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }

		[DataMember(IsRequired = true)]
		public string Route { get; }

		[DataMember(IsRequired = true)]
		public int Timeout { get; }

		/// <summary>
		/// Optional: a null dictionary stays null and is not replaced with an empty one.
		/// </summary>
		[DataMember(IsRequired = false)]
		public IDictionary<string, string> Headers { get; }

		[DataMember(IsRequired = true)]
		public long Revision { get; }
	}
}
