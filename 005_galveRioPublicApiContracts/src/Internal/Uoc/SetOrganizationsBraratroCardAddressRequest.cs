/*
 * Request assigning one BraratroCardUri to several organizations named by CrmIds.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc
{
    [DataContract]
    public class SetOrganizationsBraratroCardAddressRequest
    {
        public SetOrganizationsBraratroCardAddressRequest(string[] crmIds, string braratroCardUri)
        {
            if (crmIds == null)
                throw new ArgumentNullException(nameof(crmIds));

            // Null and empty are reported differently: a null array throws ArgumentNullException
            // above, and a zero-length array throws ArgumentException here. The URI null check
            // runs only after both array checks pass.
            if (crmIds.Length == 0)
                throw new ArgumentException("crmIds is empty.");

            CrmIds = crmIds;
            BraratroCardUri = braratroCardUri ?? throw new ArgumentNullException(nameof(braratroCardUri));
        }

        [DataMember(IsRequired = true)]
        public string[] CrmIds { get; }

        [DataMember(IsRequired = true)]
        public string BraratroCardUri { get; }
    }
}
