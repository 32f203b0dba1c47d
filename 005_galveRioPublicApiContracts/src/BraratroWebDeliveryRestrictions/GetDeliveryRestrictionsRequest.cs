/*
 * Immutable request carrying organization ids and an optional start revision, which is a long like
 * Settings.Revision.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.BraratroWebDeliveryRestrictions
{
	[DataContract]
	public class GetDeliveryRestrictionsRequest : IMaybeByMultipleOrganizations
	{
		/// <summary>
		/// organizationIds has a NotNull annotation, but the constructor stores it unchecked and
		/// the contract marks it optional.
		/// </summary>
		public GetDeliveryRestrictionsRequest([System.Diagnostics.CodeAnalysis.NotNull] Guid[] organizationIds, long? startRevision)
		{
			OrganizationIds = organizationIds;
			StartRevision = startRevision;
		}

		[DataMember(IsRequired = false)]
		public Guid[] OrganizationIds { get; }

		[DataMember(IsRequired = false)]
		public long? StartRevision { get; }
	}
}
