/*
 * Status of operations for one QR code. It holds the QrcId plus a per-item code and message, with
 * optional status, transaction id and Kzo values.
 */
namespace galveRio.PublicApi.Contracts.Internal.Sbp
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class GetStatusQrcOperationsData
    {
        public GetStatusQrcOperationsData(
            string qrcId,
            string code,
            string message,
            string? status,
            string? trxId,
            string? kzo)
        {
            // The three required strings throw on null. Status, TrxId and Kzo are stored as given,
            // so a result may carry a code and message with no status at all.
            this.QrcId = qrcId ?? throw new ArgumentNullException(nameof(qrcId));
            this.Code = code ?? throw new ArgumentNullException(nameof(code));
            this.Message = message ?? throw new ArgumentNullException(nameof(message));
            this.Status = status;
            this.TrxId = trxId;
            this.Kzo = kzo;
        }
        
        [DataMember(IsRequired = true)]
        public string QrcId { get; }

        [DataMember(IsRequired = true)]
        public string Code { get; }
        
        [DataMember(IsRequired = true)]
        public string Message { get; }
        
        [DataMember(IsRequired = false)]
        public string? Status { get; }
        
        [DataMember(IsRequired = false)]
        public string? TrxId { get; }
        
        /// <summary>
        /// Kzo is optional both in the constructor and when deserializing.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string? Kzo { get; }
    }
}
