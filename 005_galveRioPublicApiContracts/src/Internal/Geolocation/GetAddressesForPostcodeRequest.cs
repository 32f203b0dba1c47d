/*
 * Request carrying one postcode to look up. A null postcode throws at construction, while an empty
 * string is accepted.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.Internal.Geolocation
{
	[DataContract]
	public class GetAddressesForPostcodeRequest
	{
		public GetAddressesForPostcodeRequest([NotNull] string postcode)
		{
			Postcode = postcode ?? throw new ArgumentNullException(nameof(postcode));
		}

		[DataMember(IsRequired = true)]
		public string Postcode { get; }
	}
}
