/*
 * Request for a refund status, keyed by the original transaction id and an OpkcRefundRequestId
 * such as the one CreatedRefundData carries.
 */
namespace galveRio.PublicApi.Contracts.Internal.Sbp
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class GetRefundStatusRequest
    {
        public GetRefundStatusRequest(
            string originalTrxId,
            string opkcRefundRequestId)
        {
            this.OriginalTrxId = originalTrxId ?? throw new ArgumentNullException(nameof(originalTrxId));
            // Both identifiers are enforced twice: the constructor throws on null, and IsRequired
            // applies during deserialization.
            this.OpkcRefundRequestId = opkcRefundRequestId ?? throw new ArgumentNullException(nameof(opkcRefundRequestId));
        }

        [DataMember(IsRequired = true)]
        public string OriginalTrxId { get; }
        
        [DataMember(IsRequired = true)]
        public string OpkcRefundRequestId { get; }
    }
}
