/*
 * Drafts settings where both values are nullable, so each may be absent.
 */
using System;

namespace galveRio.PublicApi.Contracts.GeneralSettings
{
	public interface IDraftsGeneralSettings
	{
		Guid? DefaultOrganizationId { get; }
		bool? DraftsEnabled { get; }
	}
}
