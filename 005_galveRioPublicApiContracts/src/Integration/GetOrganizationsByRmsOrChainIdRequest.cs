/*
 * Pairs one Guid with an OrganizationType from Internal.Common; both are required. As the class
 * name indicates, the Guid is an RMS id or a chain id.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Internal.Common;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class GetOrganizationsByRmsOrChainIdRequest
	{
		public GetOrganizationsByRmsOrChainIdRequest(Guid id, OrganizationType organizationType)
		{
			// OrganizationType travels with the id so the lookup can tell which kind of id it has
			// been given.
			Id = id;
			OrganizationType = organizationType;
		}

		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		[DataMember(IsRequired = true)]
		public OrganizationType OrganizationType { get; }
	}
}
