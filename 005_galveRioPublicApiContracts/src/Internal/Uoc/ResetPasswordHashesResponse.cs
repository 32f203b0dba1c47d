/*
 * Wraps an array of ResetPasswordHashesInfo records. Unlike most responses here, the constructor
 * stores the array as passed, so it can be null.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc
{
    [DataContract]
    public class ResetPasswordHashesResponse
    {
        public ResetPasswordHashesResponse(ResetPasswordHashesInfo[] resetPasswordHashesInfo)
        {
            this.ResetPasswordHashesInfo = resetPasswordHashesInfo;
        }

        [DataMember(IsRequired = true)]
        public ResetPasswordHashesInfo[] ResetPasswordHashesInfo { get; }
    }
}
