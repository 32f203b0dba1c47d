/*
 * Asks for the general settings of one organization, identified by its id together with its
 * OrganizationType. Both values are required on the wire.
 */
using System;
using System.Runtime.Serialization;

using galveRio.PublicApi.Contracts.Internal.Common;

namespace galveRio.PublicApi.Contracts.Internal.Dictionaries
{
	[DataContract]
	public class GetGeneralSettingsRequest
	{
		public GetGeneralSettingsRequest(Guid organizationId, OrganizationType organizationType)
		{
			OrganizationId = organizationId;
			OrganizationType = organizationType;
		}

		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; }

		[DataMember(IsRequired = true)]
		public OrganizationType OrganizationType { get; }
	}
}
