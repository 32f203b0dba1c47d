/*
 * Request to send an email from one sender to one or more recipients, with a subject, a text
 * format and a body. The constructor validates each reference argument before storing it.
 */
namespace galveRio.PublicApi.Contracts.Internal.Notifications
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class SendEmailRequest
    {
        public SendEmailRequest(
            string from,
            string[] to,
            string subject,
            MessageTextFormat messageTextFormat,
            string body)
        {
            this.From = from ?? throw new ArgumentNullException(nameof(from));
            // To is checked in two steps. Null throws ArgumentNullException, and a zero-length
            // array throws ArgumentException, so a stored To always has at least one entry.
            if (to == null)
            {
                throw new ArgumentNullException(nameof(to));
            }

            if (to.Length == 0)
            {
                throw new ArgumentException($"Parameter '{nameof(to)}' is empty");
            }

            // The recipient strings themselves are not inspected, so null or blank entries inside
            // the array still pass.
            this.To = to;
            this.Subject = subject ?? throw new ArgumentNullException(nameof(subject));
            this.MessageTextFormat = messageTextFormat;
            this.Body = body ?? throw new ArgumentNullException(nameof(body));
        }

        [DataMember(IsRequired = true)]
        public string From { get; }

        [DataMember(IsRequired = true)]
        public string[] To { get; }

        [DataMember(IsRequired = false)]
        public string? Subject { get; }

        [DataMember(IsRequired = false)]
        public MessageTextFormat? MessageTextFormat { get; }

        [DataMember(IsRequired = true)]
        public string Body { get; }
    }
}
