/*
 * Request carrying CrmIds and Logins arrays. Each array is null-checked separately. Empty arrays
 * and differing lengths are accepted, because the constructor does not relate the two.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc
{
    [DataContract]
    public class ResetPasswordHashesRequest
    {
        public ResetPasswordHashesRequest(string[] crmIds, string[] logins)
        {
            CrmIds = crmIds ?? throw new ArgumentNullException(nameof(crmIds));
            Logins = logins ?? throw new ArgumentNullException(nameof(logins));
        }

        [DataMember(IsRequired = true)]
        public string[] CrmIds { get; }

        [DataMember(IsRequired = true)]
        public string[] Logins { get; }
    }
}
