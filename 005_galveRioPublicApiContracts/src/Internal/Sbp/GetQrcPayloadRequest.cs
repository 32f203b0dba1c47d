/*
 * Request for a QR code payload by QrcId. The media type and image dimensions are optional and
 * default to null.
 */
namespace galveRio.PublicApi.Contracts.Internal.Sbp
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class GetQrcPayloadRequest
    {
        public GetQrcPayloadRequest(string qrcId, string? mediaType = null, int? width = null, int? height = null)
        {
            this.QrcId = qrcId ?? throw new ArgumentNullException(nameof(qrcId));
            this.MediaType = mediaType;
            // Width and height are not checked, so zero or negative values are kept exactly as
            // passed.
            this.Width = width;
            this.Height = height;
        }
        
        [DataMember(IsRequired = true)]
        public string QrcId { get; }

        [DataMember(IsRequired = false)]
        public string? MediaType { get; }
        [DataMember(IsRequired = false)]
        public int? Width { get; }
        [DataMember(IsRequired = false)]
        public int? Height { get; }
    }
}
