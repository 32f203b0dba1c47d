/*
 * Response carrying SetNewAccountData, with its QrcId, status and account, beside the base code
 * and message.
 */
namespace galveRio.PublicApi.Contracts.Internal.Sbp
{
    using System.Runtime.Serialization;

    [DataContract]
    public class SetNewAccountResponse : SbpNspkBaseResponse<SetNewAccountData>
    {
        public SetNewAccountResponse(
            string code,
            string message,
            SetNewAccountData data) : base(code, message, data)
        {
        }
    }
  
}
