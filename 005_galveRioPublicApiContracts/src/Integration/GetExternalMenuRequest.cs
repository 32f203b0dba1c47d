/*
 * Identifies, by required Guid, the organization whose external menu is requested.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class GetExternalMenuRequest
	{
		public GetExternalMenuRequest(Guid organizationId)
		{
			OrganizationId = organizationId;
		}

		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; }
	}
}
