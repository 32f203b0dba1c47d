/*
 * Request for the operation status of several QR codes at once. The id array must be non-null but
 * may be empty.
 */
namespace galveRio.PublicApi.Contracts.Internal.Sbp
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class GetStatusQrcOperationsRequest
    {
        public GetStatusQrcOperationsRequest(string[] qrcIds)
        {
            this.QrcIds = qrcIds ?? throw new ArgumentNullException(nameof(qrcIds));
        }

        [DataMember(IsRequired = true)]
        public string[] QrcIds { get; }
    }
}
