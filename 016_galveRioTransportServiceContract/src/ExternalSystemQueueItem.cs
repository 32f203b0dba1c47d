/*
 * Queue entry for an external system that adds an optional, untyped Data payload to the header
 * fields; a null route still throws through the base constructor.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace galveRio.TransportService.Contracts
{
	[DataContract]
	public class ExternalSystemQueueItem : ExternalSystemQueueItemHeader
	{
		public ExternalSystemQueueItem(
			Guid correlationId,
			string route,
			int timeout,
			long revision,
			object data = null,
			IDictionary<string, string> headers = null)
			: base(correlationId, route, timeout, revision, headers)
		{
			Data = data;
		}

		[DataMember(IsRequired = false)]
		public object Data { get; }
	}
}
