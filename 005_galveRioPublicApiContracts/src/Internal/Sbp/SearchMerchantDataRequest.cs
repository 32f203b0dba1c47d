/*
 * Request to search merchant data by Ogrn and Bic. Both strings must be non-null, but their
 * content or format is not checked.
 */
namespace galveRio.PublicApi.Contracts.Internal.Sbp
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class SearchMerchantDataRequest
    {
        public SearchMerchantDataRequest(string ogrn, string bic)
        {
            this.Ogrn = ogrn ?? throw new ArgumentNullException(nameof(ogrn));
            this.Bic = bic ?? throw new ArgumentNullException(nameof(bic));
        }

        [DataMember(IsRequired = true)]
        public string Ogrn { get; }

        [DataMember(IsRequired = true)]
        public string Bic { get; }
    }
}
