/*
 * Answers a licence usage request with a correlation Guid, the employees using licences and an
 * optional session limit. LicenseUsers is required but is not checked for null.
 */
using galveRio.PublicApi.Contracts.Common;
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc
{
	[DataContract]
	public class LicenceUsageResponse : IWithCorrelationId
	{
		public LicenceUsageResponse(Guid correlationId, EmployeeName[] licenseUsers, int? maxSessionsCount)
		{
			CorrelationId = correlationId;
			LicenseUsers = licenseUsers;
			MaxSessionsCount = maxSessionsCount;
		}

		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }

		[DataMember(IsRequired = true)]
		public EmployeeName[] LicenseUsers { get; }

		[DataMember(IsRequired = false)]
		public int? MaxSessionsCount { get; }
	}
}
