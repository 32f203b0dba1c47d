/*
 * Returns the found organizations as ExtendedRmsInfo entries with a correlation id.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class GetOrganizationsByRmsOrChainIdResponse : IWithCorrelationId
	{
		/// <summary>
		/// organizations is null-checked with ArgumentNullException; send an empty array when
		/// nothing matches.
		/// </summary>
		public GetOrganizationsByRmsOrChainIdResponse(Guid correlationId, ExtendedRmsInfo[] organizations)
		{
			CorrelationId = correlationId;
			Organizations = organizations ?? throw new ArgumentNullException(nameof(organizations));
		}

		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }

		[DataMember(IsRequired = true)]
		public ExtendedRmsInfo[] Organizations { get; }
	}
}
