/*
 * List of address candidates for a postcode, plus a flag marking a bad-request outcome.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.Internal.Geolocation
{
	[DataContract]
	public class GetAddressesForPostcodeResponse
	{
		public GetAddressesForPostcodeResponse([NotNull] GetAddressesForPostcodeAddress[] addresses, bool badRequestError = false)
		{
			// The array must be non-null even when BadRequestError is true, so such a response
			// carries an empty array. The flag defaults to false.
			Addresses = addresses ?? throw new ArgumentNullException(nameof(addresses));
			BadRequestError = badRequestError;
		}

		[DataMember(IsRequired = true)]
		public GetAddressesForPostcodeAddress[] Addresses { get; }

		[DataMember(IsRequired = false)]
		public bool BadRequestError { get; }
	}
}
