/*
 * Carries the same mapping code and additional-info flag as ExternalMenuMappingByRevisionRequest,
 * but without an organization or a revision, and it does not implement IByOrganization. A null
 * mapping code throws ArgumentNullException.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Nomenclature
{
    [DataContract]
    public class ExternalMenuMappingRequest
    {
        public ExternalMenuMappingRequest(
            string mappingCode,
            bool returnAdditionalInfo)
        {
            MappingCode = mappingCode ?? throw new ArgumentNullException(nameof(mappingCode));
            ReturnAdditionalInfo = returnAdditionalInfo;
        }

        [DataMember(IsRequired = true)]
        public string MappingCode { get; }

        [DataMember(IsRequired = false)]
        public bool ReturnAdditionalInfo { get; }
    }
}
