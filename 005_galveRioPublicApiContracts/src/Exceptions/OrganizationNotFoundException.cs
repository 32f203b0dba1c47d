/*
 * ApiException subtype reporting HTTP 400 with the code ORGANIZATION_NOT_FOUND. crmId is
 * interpolated into the message, and a null crmId leaves an empty gap.
 */
using System;
using System.Net;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;

namespace galveRio.PublicApi.Contracts.Exceptions
{
	[DataContract]
	public class OrganizationNotFoundException : ApiException
	{
		public OrganizationNotFoundException(string crmId, Guid correlationId)
			: base($"Organization with crmId {crmId} not found.", correlationId, HttpStatusCode.BadRequest, "ORGANIZATION_NOT_FOUND")
		{
		}
	}
}
