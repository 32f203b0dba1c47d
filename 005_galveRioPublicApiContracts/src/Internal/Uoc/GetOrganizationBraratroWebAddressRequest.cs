/*
 * Requests an organization's Braratro web address by its Guid. The Guid is required and stored
 * without checks.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc
{
	[DataContract]
	public class GetOrganizationBraratroWebAddressRequest
	{
		public GetOrganizationBraratroWebAddressRequest(Guid organizationId)
		{
			OrganizationId = organizationId;
		}

		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; }
	}
}
