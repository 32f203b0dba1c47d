/*
 * Immutable request for courier locations across several organizations, with an optional offset in
 * seconds and an optional source key.
 */
using System;
using System.Runtime.Serialization;

using galveRio.Common.Contracts.Attributes;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Employees
{
	[DataContract]
	public class CourierLocationsByTimeOffsetRequest : IByMultipleOrganizations
	{
		public CourierLocationsByTimeOffsetRequest(Guid[] organizationIds, int? offsetInSeconds, string sourceKey)
		{
			// A null organizationIds throws ArgumentNullException, matching its required contract
			// member; an empty array still passes.
			OrganizationIds = organizationIds ?? throw new ArgumentNullException(nameof(organizationIds));
			OffsetInSeconds = offsetInSeconds;
			SourceKey = sourceKey;
		}

		[DataMember(IsRequired = true)]
		public Guid[] OrganizationIds { get; }

		[DataMember(IsRequired = false)]
		public int? OffsetInSeconds { get; }

		[DataMember(IsRequired = false)]
		[HideFromDocumentation]
		public string SourceKey { get; }
	}
}
