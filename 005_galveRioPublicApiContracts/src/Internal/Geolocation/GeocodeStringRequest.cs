/*
 * Request to geocode a free-text address for a CRM id, with a flag asking for an exact match.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.Internal.Geolocation
{
	[DataContract]
	public class GeocodeStringRequest
	{
		public GeocodeStringRequest(
			[NotNull] string crmId,
			[NotNull] string address,
			bool requireExactAddress)
		{
			// Both strings throw on null but accept empty text. RequireExactAddress is a plain
			// boolean, so it always has a value.
			CrmId = crmId ?? throw new ArgumentNullException(nameof(crmId));
			Address = address ?? throw new ArgumentNullException(nameof(address));
			RequireExactAddress = requireExactAddress;
		}

		[DataMember(IsRequired = true)]
		public string CrmId { get; }

		[DataMember(IsRequired = true)]
		public string Address { get; }

		[DataMember(IsRequired = true)]
		public bool RequireExactAddress { get; }
	}
}
