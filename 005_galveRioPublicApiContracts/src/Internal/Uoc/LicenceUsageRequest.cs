/*
 * Asks for licence usage by organization Guid, CRM id and app client Guid. All three are optional,
 * and the constructor checks none of them.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc
{
	[DataContract]
	public class LicenceUsageRequest
	{
		public LicenceUsageRequest(Guid? organizationId, string crmId, Guid? appClientId)
		{
			OrganizationId = organizationId;
			CrmId = crmId;
			AppClientId = appClientId;
		}

		[DataMember(IsRequired = false)]
		public Guid? OrganizationId { get; }

		[DataMember(IsRequired = false)]
		public string CrmId { get; }

		[DataMember(IsRequired = false)]
		public Guid? AppClientId { get; }
	}
}
