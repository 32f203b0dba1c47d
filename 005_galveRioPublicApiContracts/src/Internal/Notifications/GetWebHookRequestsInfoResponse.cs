/*
 * Response returning the matching webhook request records together with the correlation id
 * required by IWithCorrelationId.
 */
namespace galveRio.PublicApi.Contracts.Internal.Notifications
{
    using System;
    using System.Runtime.Serialization;
    using galveRio.PublicApi.Contracts.Common;

    [DataContract]
    public class GetWebHookRequestsInfoResponse : IWithCorrelationId
    {
        public GetWebHookRequestsInfoResponse(
            WebHookRequestInfo[] webHookRequestsInfo,
            Guid correlationId)
        {
            // Null is rejected but an empty array is valid, so callers can iterate
            // WebHookRequestsInfo without a null check.
            this.WebHookRequestsInfo = webHookRequestsInfo ?? throw new ArgumentNullException(nameof(webHookRequestsInfo));
            this.CorrelationId = correlationId;
        }

        [DataMember(IsRequired = true)]
        public WebHookRequestInfo[] WebHookRequestsInfo { get; }

        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; }
    }
}
