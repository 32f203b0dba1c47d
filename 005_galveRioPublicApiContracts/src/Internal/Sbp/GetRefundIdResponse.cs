/*
 * Response reusing CreatedRefundData as its payload, so it carries an OpkcRefundRequestId beside
 * the base code and message.
 */
namespace galveRio.PublicApi.Contracts.Internal.Sbp
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetRefundIdResponse : SbpNspkBaseResponse<CreatedRefundData>
    {
        public GetRefundIdResponse(string code, string message, CreatedRefundData data) : base(code, message, data)
        {
        }
    }
}
