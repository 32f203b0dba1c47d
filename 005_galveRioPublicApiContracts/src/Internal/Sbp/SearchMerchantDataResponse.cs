/*
 * Response whose data is SearchMerchantData, so the legal name, members and nested merchants
 * inside it may all be null.
 */
namespace galveRio.PublicApi.Contracts.Internal.Sbp
{
    using System.Runtime.Serialization;

    [DataContract]
    public class SearchMerchantDataResponse : SbpNspkBaseResponse<SearchMerchantData>
    {
        public SearchMerchantDataResponse(
            string code,
            string message,
            SearchMerchantData data) : base(code, message, data)
        {
        }
    }
}
