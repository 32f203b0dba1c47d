namespace galveRio.PublicApi.Contracts.Internal.Sbp
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class GetRefundStatusData
    {
        /// <summary>
        /// The refund request id is required; null throws ArgumentNullException. Status may be null.
        /// </summary>
        public GetRefundStatusData(string opkcRefundRequestId, string? status)
        {
            this.OpkcRefundRequestId = opkcRefundRequestId ?? throw new ArgumentNullException(nameof(opkcRefundRequestId));
            this.Status = status;
        }

        [DataMember(IsRequired = true)]
        public string OpkcRefundRequestId { get; }

        [DataMember(IsRequired = false)]
        public string? Status { get; }
    }
}
