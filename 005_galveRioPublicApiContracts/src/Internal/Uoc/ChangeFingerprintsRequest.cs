/*
 * Names one organization for a fingerprint change, either by Guid or by CRM id, but never both.
 */
using galveRio.Common.Contracts;
using System;
using System.Net;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc
{
	[DataContract]
	public class ChangeFingerprintsRequest
	{
		public ChangeFingerprintsRequest(Guid? organizationId, string crmId)
		{
			// Exactly one identifier must be given, and a crmId that is null, empty or whitespace
			// counts as absent. For example, a Guid with crmId "  " passes, while giving both or
			// neither throws ApiException with BadRequest.
			if ((!organizationId.HasValue && string.IsNullOrWhiteSpace(crmId)) || (organizationId.HasValue && !string.IsNullOrWhiteSpace(crmId)))
			{
				throw new ApiException("One organization identifier (crmId or organizationId) is required.", Guid.Empty, HttpStatusCode.BadRequest, "ONLY_ONE_ORGANIZATION_REQUIRED");
			}

			OrganizationId = organizationId;
			CrmId = crmId;
		}

		[DataMember(IsRequired = false)]
		public Guid? OrganizationId { get; }

		[DataMember(IsRequired = false)]
		public string CrmId { get; }
	}
}
