/*
 * Marks contracts scoped to one organization, as AddressHintsRequest implements it.
 */
using System;

namespace galveRio.PublicApi.Contracts.Common
{
	public interface IByOrganization
	{
		Guid OrganizationId { get; }
	}
}
