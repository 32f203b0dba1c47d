/*
 * Request to send a web mail with a subject, a recipient list and content. Each of the three
 * arguments must be non-null.
 */
namespace galveRio.PublicApi.Contracts.Internal.Notifications
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class SendWebMailRequest
    {
        public SendWebMailRequest(
            string subject,
            string[] recipients,
            string content)
        {
            this.Subject = subject ?? throw new ArgumentNullException(nameof(subject));
            // Unlike the To check in SendEmailRequest, an empty recipients array is accepted here;
            // only null throws.
            this.Recipients = recipients ?? throw new ArgumentNullException(nameof(recipients));
            this.Content = content ?? throw new ArgumentNullException(nameof(content));
        }

        [DataMember(IsRequired = true)]
        public string Subject { get; }

        [DataMember(IsRequired = true)]
        public string[] Recipients { get; }

        [DataMember(IsRequired = true)]
        public string Content { get; }
    }
}
