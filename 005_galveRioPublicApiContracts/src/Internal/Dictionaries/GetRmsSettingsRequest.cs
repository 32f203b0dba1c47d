/*
 * Request naming a single organization by its required Guid id for fetching Rms settings.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Dictionaries
{
	[DataContract]
	public class GetRmsSettingsRequest
	{
		public GetRmsSettingsRequest(Guid organizationId)
		{
			OrganizationId = organizationId;
		}

		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; }
	}
}
