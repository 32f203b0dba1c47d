/*
 * Record of one webhook call: when it happened, its correlation and organization ids, target URI
 * and event type. It also holds the outcome values: status code, duration, exception name,
 * response body and order id. Only the URI is null-checked. The outcome members are nullable and
 * stored as given, so a record can leave any of them out.
 */
namespace galveRio.PublicApi.Contracts.Internal.Notifications
{
    using System;
    using System.Runtime.Serialization;
    using PublicApi.Contracts.WebHooks;

    [DataContract]
    public class WebHookRequestInfo
    {
        public WebHookRequestInfo(
            DateTime time,
            Guid correlationId,
            Guid organizationId,
            string uri,
            WebHookEventType eventType,
            int? statusCode,
            long? duration,
            string? exceptionName,
            string? responseBody,
            Guid? orderId)
        {
            this.Time = time;
            this.CorrelationId = correlationId;
            this.OrganizationId = organizationId;
            this.Uri = uri ?? throw new ArgumentNullException(nameof(uri));
            this.EventType = eventType;
            this.StatusCode = statusCode;
            // Duration is a long with no unit stated by this type, and nothing here converts or
            // checks it.
            this.Duration = duration;
            this.ExceptionName = exceptionName;
            this.ResponseBody = responseBody;
            this.OrderId = orderId;
        }

        [DataMember(IsRequired = true)]
        public DateTime Time { get; }

        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; }

        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; }

        [DataMember(IsRequired = true)]
        public string Uri { get; }

        [DataMember(IsRequired = true)]
        public WebHookEventType EventType { get; }

        /// <summary>
        /// With EmitDefaultValue = false, these members are left out of serialized output when they
        /// hold null. Consumers must therefore treat a missing member as null.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public int? StatusCode { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public long? Duration { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string? ExceptionName { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string? ResponseBody { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public Guid? OrderId { get; }
    }
}
