/*
 * Requests the admin user of one organization, identified by a required Guid that is stored
 * without checks.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc
{
	[DataContract]
	public class GetOrganizationAdminUserRequest
	{
		public GetOrganizationAdminUserRequest(Guid organizationId)
		{
			OrganizationId = organizationId;
		}

		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; }
	}
}
