/*
 * QR code payload made of a QrcId, a payload string and a status, all required and non-null, plus
 * an optional Image holding media type and content.
 */
namespace galveRio.PublicApi.Contracts.Internal.Sbp
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class QrcPayload
    {
        public QrcPayload(
            string qrcId,
            string payload,
            string status,
            Image? image)
        {
            this.QrcId = qrcId ?? throw new ArgumentNullException(nameof(qrcId));
            this.Payload = payload ?? throw new ArgumentNullException(nameof(payload));
            this.Status = status ?? throw new ArgumentNullException(nameof(status));
            // Image may be null, so readers must check it before reading its MediaType or Content.
            this.Image = image;
        }
        
        [DataMember(IsRequired = true)]
        public string QrcId { get; }
        
        [DataMember(IsRequired = true)]
        public string Payload { get; }
        
        [DataMember(IsRequired = true)]
        public string Status { get; }
        
        [DataMember(IsRequired = false)]
        public Image? Image { get; }
    }
}
