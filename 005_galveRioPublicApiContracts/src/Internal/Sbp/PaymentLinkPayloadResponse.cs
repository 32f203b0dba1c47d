/*
 * Response carrying a QrcPayload as its data. SbpNspkBaseResponse handles the code and message.
 */
namespace galveRio.PublicApi.Contracts.Internal.Sbp
{
    using System.Runtime.Serialization;

    [DataContract]
    public class PaymentLinkPayloadResponse : SbpNspkBaseResponse<QrcPayload>
    {
        public PaymentLinkPayloadResponse(string code, string message, QrcPayload data) : base(code, message, data)
        {
        }
    }
  
}
