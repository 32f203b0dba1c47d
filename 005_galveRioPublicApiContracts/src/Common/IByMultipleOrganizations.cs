/*
 * Marks contracts that target a set of organizations by id.
 */
using System;

namespace galveRio.PublicApi.Contracts.Common
{
	public interface IByMultipleOrganizations
	{
		Guid[] OrganizationIds { get; }
	}
}
