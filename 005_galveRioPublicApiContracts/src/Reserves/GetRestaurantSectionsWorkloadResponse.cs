/*
 * Returns the reserves found for a workload request together with the request's correlation id.
 */
using System;
using System.Runtime.Serialization;

using galveRio.PublicApi.Contracts.Common;

using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.Reserves
{
	[DataContract, PublicVisibility]
	[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
	public class GetRestaurantSectionsWorkloadResponse : IWithCorrelationId
	{
		public GetRestaurantSectionsWorkloadResponse(Guid correlationId, [NotNull] ReserveInWorkload[] reserves)
		{
			CorrelationId = correlationId;
			// A null reserves array throws ArgumentNullException. An empty array is accepted and
			// stands for no reserves found.
			Reserves = reserves ?? throw new ArgumentNullException(nameof(reserves));
		}

		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }

		[DataMember(IsRequired = true)]
		public ReserveInWorkload[] Reserves { get; }
	}
}
