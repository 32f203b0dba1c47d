/*
 * An image given as a media type string and a content string. Both must be non-null, and the
 * content is stored without being decoded or checked.
 */
namespace galveRio.PublicApi.Contracts.Internal.Sbp
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class Image
    {
        public Image(string mediaType,
            string content)
        {
            this.MediaType = mediaType ?? throw new ArgumentNullException(nameof(mediaType));
            this.Content = content ?? throw new ArgumentNullException(nameof(content));;
        }
        
        [DataMember(IsRequired = true)]
        public string MediaType { get; }
        
        [DataMember(IsRequired = true)]
        public string Content { get; }
    }
}
