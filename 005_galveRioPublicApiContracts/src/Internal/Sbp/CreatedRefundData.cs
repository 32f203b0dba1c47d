/*
 * Payload carrying the OpkcRefundRequestId for a refund. The constructor rejects null, so the
 * identifier is always present once the object is built.
 */
namespace galveRio.PublicApi.Contracts.Internal.Sbp
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class CreatedRefundData
    {
        public CreatedRefundData(string opkcRefundRequestId)
        {
            this.OpkcRefundRequestId = opkcRefundRequestId ?? throw new ArgumentNullException(nameof(opkcRefundRequestId));
        }
        
        [DataMember(IsRequired = true)]
        public string OpkcRefundRequestId { get; }
    }
}
