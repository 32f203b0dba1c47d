/*
 * Reports an authentication event as a user name and an organization Guid. Both are required, but
 * the name is stored unchecked.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Metrics
{
	[DataContract]
	public class AuthMetricRequest
	{
		public AuthMetricRequest(string userName, Guid organizationId)
		{
			UserName = userName;
			OrganizationId = organizationId;
		}

		[DataMember(IsRequired = true)]
		public string UserName { get; }

		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; }
	}
}
