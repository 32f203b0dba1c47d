/*
 * Response whose payload is GetRefundStatusData. SbpNspkBaseResponse validates the code and
 * message, and the data may be null.
 */
namespace galveRio.PublicApi.Contracts.Internal.Sbp
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetRefundStatusResponse : SbpNspkBaseResponse<GetRefundStatusData>
    {
        public GetRefundStatusResponse(
            string code,
            string message,
            GetRefundStatusData data) : base(code, message, data)
        {
        }
    }
}
