/*
 * Request identifying a refund by a transaction id and an agent refund request id. Both strings
 * must be non-null.
 */
namespace galveRio.PublicApi.Contracts.Internal.Sbp
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class GetRefundIdRequest
    {
        public GetRefundIdRequest(
            string trxId,
            string agentRefundRequestId)
        {
            this.TrxId = trxId ?? throw new ArgumentNullException(nameof(trxId));
            // Empty strings pass these checks; only null throws an ArgumentNullException naming
            // the parameter.
            this.AgentRefundRequestId = agentRefundRequestId ?? throw new ArgumentNullException(nameof(agentRefundRequestId));
        }

        [DataMember(IsRequired = true)]
        public string TrxId { get; }
        
        [DataMember(IsRequired = true)]
        public string AgentRefundRequestId { get; }
    }
}
