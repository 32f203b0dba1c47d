/*
 * Maps one organization, identified by a UocId Guid and a CrmId string, to a Uri string;
 * GetBraratroCardAddressResponse holds an array of these. Both strings are null-checked, and the
 * Uri text is neither parsed nor validated.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc.OrganizationsStructure
{
    [DataContract]
    public class BraratroCardAddress
    {
        public BraratroCardAddress(Guid uocId, string crmId, string uri)
        {
            UocId = uocId;
            CrmId = crmId ?? throw new ArgumentNullException(nameof(crmId));
            Uri = uri ?? throw new ArgumentNullException(nameof(uri));
        }

        [DataMember(IsRequired = true)]
        public Guid UocId { get; }

        [DataMember(IsRequired = true)]
        public string CrmId { get; }

        [DataMember(IsRequired = true)]
        public string Uri { get; }
    }
}
