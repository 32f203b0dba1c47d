/*
 * Request scoped to a single organization. It implements IByOrganization, so it can be handled
 * wherever an IByOrganization is expected.
 */
namespace galveRio.PublicApi.Contracts.Internal.Dictionaries
{
	using System;
	using System.Runtime.Serialization;

	using galveRio.PublicApi.Contracts.Common;


	[DataContract]
	public class MarketingSourcesRequest : IByOrganization
	{
		public MarketingSourcesRequest(Guid organizationId)
		{
			OrganizationId = organizationId;
		}


		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; }
	}
}
