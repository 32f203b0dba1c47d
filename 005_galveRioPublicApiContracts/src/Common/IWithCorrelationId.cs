/*
 * Exposes a Guid correlation id for contracts that carry one.
 */
using System;

namespace galveRio.PublicApi.Contracts.Common
{
	public interface IWithCorrelationId
	{
		Guid CorrelationId { get; }
	}
}
