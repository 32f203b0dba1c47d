/*
 * Result of setting an account for a QR code: the QrcId, a status and the account, each required
 * and non-null.
 */
namespace galveRio.PublicApi.Contracts.Internal.Sbp
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class SetNewAccountData
    {
        public SetNewAccountData(
            string qrcId,
            string status,
            string account)
        {
            this.QrcId = qrcId ?? throw new ArgumentNullException(nameof(qrcId));
            this.Status = status ?? throw new ArgumentNullException(nameof(status));
            // Status is a free-form string; this type enforces no set of allowed values.
            this.Account = account ?? throw new ArgumentNullException(nameof(account));
        }
        
        [DataMember(IsRequired = true)]
        public string QrcId { get; }
        
        [DataMember(IsRequired = true)]
        public string Status { get; }
        
        [DataMember(IsRequired = true)]
        public string Account { get; }
    }
}
