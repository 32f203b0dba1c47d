/*
 * Result of a merchant search: a legal name and the members found. Neither is null-checked, and
 * both are optional when deserializing.
 */
namespace galveRio.PublicApi.Contracts.Internal.Sbp
{
    using System.Runtime.Serialization;

    [DataContract]
    public class SearchMerchantData
    {
        public SearchMerchantData(
            string legalName,
            Member[] members)
        {
            this.LegalName = legalName;
            this.Members = members;
        }

        [DataMember(IsRequired = false)]
        public string? LegalName { get; }

        [DataMember(IsRequired = false)]
        public Member[]? Members { get; }

    }
}
