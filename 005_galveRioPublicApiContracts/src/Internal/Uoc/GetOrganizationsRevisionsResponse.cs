/*
 * Wraps the organizations found for a revisions query, each with its revision. The array must be
 * non-null but may be empty.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc
{
	[DataContract]
	public class GetOrganizationsRevisionsResponse
	{
		public GetOrganizationsRevisionsResponse(OrganizationWithRevision[] organizations)
		{
			Organizations = organizations ?? throw new ArgumentNullException(nameof(organizations));
		}

		[DataMember(IsRequired = true)]
		public OrganizationWithRevision[] Organizations { get; }
	}
}
