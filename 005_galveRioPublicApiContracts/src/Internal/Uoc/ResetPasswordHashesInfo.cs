/*
 * Record returned in arrays by ResetPasswordHashesResponse. It holds the CrmId, an RmsId Guid, the
 * Login, and both the NewPassword text and its NewPasswordHash. All four strings are null-checked
 * in that order.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc
{
    [DataContract]
    public class ResetPasswordHashesInfo
    {
        public ResetPasswordHashesInfo(string crmId, Guid rmsId, string login, string newPassword, string newPasswordHash)
        {
            CrmId = crmId ?? throw new ArgumentNullException(nameof(crmId));
            RmsId = rmsId;
            Login = login ?? throw new ArgumentNullException(nameof(login));
            // NewPassword and NewPasswordHash are independent arguments, and nothing here checks
            // that the hash matches the password.
            NewPassword = newPassword ?? throw new ArgumentNullException(nameof(newPassword));
            NewPasswordHash = newPasswordHash ?? throw new ArgumentNullException(nameof(newPasswordHash));
        }

        [DataMember(IsRequired = true)]
        public string CrmId { get; }

        [DataMember(IsRequired = true)]
        public Guid RmsId { get; }

        [DataMember(IsRequired = true)]
        public string Login { get; }

        [DataMember(IsRequired = true)]
        public string NewPassword { get; }

        [DataMember(IsRequired = true)]
        public string NewPasswordHash { get; }
    }
}
