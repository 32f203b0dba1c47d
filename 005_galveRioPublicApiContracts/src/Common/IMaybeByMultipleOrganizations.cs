/*
 * Same OrganizationIds shape as IByMultipleOrganizations, under a separate interface name.
 */
using System;

namespace galveRio.PublicApi.Contracts.Common
{
	public interface IMaybeByMultipleOrganizations
	{
		Guid[] OrganizationIds { get; }
	}
}
