/*
 * Holds the BraratroCardAddress entries returned for a GetBraratroCardAddressRequest. The array
 * must not be null, but it may be empty, and its entries are not matched against any requested
 * ids.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc.OrganizationsStructure
{
    [DataContract]
    public class GetBraratroCardAddressResponse
    {
        public GetBraratroCardAddressResponse(BraratroCardAddress[] addresses)
        {
            Addresses = addresses ?? throw new ArgumentNullException(nameof(addresses));
        }

        [DataMember(IsRequired = true)]
        public BraratroCardAddress[] Addresses { get; }
    }
}
