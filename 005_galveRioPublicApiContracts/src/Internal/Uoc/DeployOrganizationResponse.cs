/*
 * Returns the CRM id from an organization deployment. The constructor rejects null, and the member
 * is required.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc
{
	[DataContract]
	public class DeployOrganizationResponse
	{
		public DeployOrganizationResponse(string crmId)
		{
			CrmId = crmId ?? throw new ArgumentNullException(nameof(crmId));
		}

		[DataMember(IsRequired = true)]
		public string CrmId { get; }
	}
}
