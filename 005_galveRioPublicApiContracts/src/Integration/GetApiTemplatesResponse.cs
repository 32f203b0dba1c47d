/*
 * Returns ApiTemplate entries, each an id and a description, with a correlation id.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class GetApiTemplatesResponse : IWithCorrelationId
	{
		/// <summary>
		/// apiTemplates is null-checked with ArgumentNullException, so an empty array is the only
		/// way to report no templates.
		/// </summary>
		public GetApiTemplatesResponse(Guid correlationId, ApiTemplate[] apiTemplates)
		{
			CorrelationId = correlationId;
			ApiTemplates = apiTemplates ?? throw new ArgumentNullException(nameof(apiTemplates));
		}

		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }

		[DataMember(IsRequired = true)]
		public ApiTemplate[] ApiTemplates { get; }
	}
}
