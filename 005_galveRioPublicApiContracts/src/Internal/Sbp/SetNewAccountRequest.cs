/*
 * Request to set a new account for the QR code named by QrcId. Both strings must be non-null,
 * though empty strings still pass.
 */
namespace galveRio.PublicApi.Contracts.Internal.Sbp
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class SetNewAccountRequest
    {
        public SetNewAccountRequest(
            string qrcId,
            string account)
        {
            this.QrcId = qrcId ?? throw new ArgumentNullException(nameof(qrcId));
            this.Account = account ?? throw new ArgumentNullException(nameof(account));
        }
        
        [DataMember(IsRequired = true)]
        public string QrcId { get; }
        
        [DataMember(IsRequired = true)]
        public string Account { get; }
    }
}
