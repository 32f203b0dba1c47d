/*
 * Returns the matching Guids together with a correlation id.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class GetActiveFromDateResponse
	{
		/// <summary>
		/// A null ids array throws ArgumentNullException; an empty array is accepted.
		/// </summary>
		public GetActiveFromDateResponse(Guid correlationId, Guid[] ids)
		{
			CorrelationId = correlationId;
			Ids = ids ?? throw new ArgumentNullException(nameof(ids));
		}

		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }

		[DataMember(IsRequired = true)]
		public Guid[] Ids { get; }
	}
}
