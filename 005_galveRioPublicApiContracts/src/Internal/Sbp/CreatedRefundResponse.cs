/*
 * Response pairing a code and message with CreatedRefundData. All three are passed straight to
 * SbpNspkBaseResponse, which checks them.
 */
namespace galveRio.PublicApi.Contracts.Internal.Sbp
{
    using System.Runtime.Serialization;

    [DataContract]
    public class CreatedRefundResponse : SbpNspkBaseResponse<CreatedRefundData>
    {
        public CreatedRefundResponse(
            string code,
            string message,
            CreatedRefundData data) : base(code, message, data)
        {
        }
    }
}
