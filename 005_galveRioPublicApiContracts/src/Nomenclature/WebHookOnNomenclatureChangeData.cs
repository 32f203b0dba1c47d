/*
 * Carries the single HashSum string of a nomenclature-change webhook payload. The constructor
 * rejects null with ArgumentNullException but accepts an empty string.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Nomenclature
{
    [DataContract]
    public class WebHookOnNomenclatureChangeData
    {
        public WebHookOnNomenclatureChangeData(string hashSum)
        {
            HashSum = hashSum ?? throw new ArgumentNullException(nameof(hashSum));
        }
        
        [DataMember(IsRequired = true)]
        public string HashSum { get; }
    }
}
