/*
 * Holds Login, PasswordHash and UserName for one user and is nested inside OrganizationMainData.
 * All three strings are required and null-checked in that order, so construction fails on the
 * first null one. Empty strings are still accepted.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc
{
    [DataContract]
    public class UserAuthInfo
    {
        public UserAuthInfo(string login, string passwordHash, string userName)
        {
            Login = login ?? throw new ArgumentNullException(nameof(login));
            PasswordHash = passwordHash ?? throw new ArgumentNullException(nameof(passwordHash));
            UserName = userName ?? throw new ArgumentNullException(nameof(userName));
        }

        [DataMember(IsRequired = true)]
        public string Login { get; }

        [DataMember(IsRequired = true)]
        public string PasswordHash { get; }

        [DataMember(IsRequired = true)]
        public string UserName { get; }
    }
}
