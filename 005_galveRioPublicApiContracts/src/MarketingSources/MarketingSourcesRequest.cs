/*
 * Asks for the marketing sources of several organizations. The Guid array must be non-null but may
 * be empty.
 */
using galveRio.PublicApi.Contracts.Common;
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.MarketingSources
{
	[DataContract]
	public class MarketingSourcesRequest : IByMultipleOrganizations
	{
		public MarketingSourcesRequest(Guid[] organizationIds)
		{
			OrganizationIds = organizationIds ?? throw new ArgumentNullException(nameof(organizationIds));
		}

		[DataMember(IsRequired = true)]
		public Guid[] OrganizationIds { get; }
	}
}
