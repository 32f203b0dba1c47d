/*
 * Filter for querying recorded webhook requests. It holds a required From–To time window plus
 * optional organization, event type, status code and paging filters. The constructor stores every
 * argument unchanged, so it neither checks that From precedes To nor bounds Offset and Limit.
 */
namespace galveRio.PublicApi.Contracts.Internal.Notifications
{
    using System;
    using System.Runtime.Serialization;
    using PublicApi.Contracts.WebHooks;

    [DataContract]
    public class GetWebHookRequestsInfoRequest
    {
        public GetWebHookRequestsInfoRequest(
            DateTime from,
            DateTime to,
            Guid[]? organizationIds,
            WebHookEventType? eventType,
            int[]? statusCodes,
            int? offset,
            int? limit)
        {
            this.From = from;
            this.To = to;
            // Null arrays and empty arrays are both accepted and kept distinct, not normalised
            // into one another.
            this.OrganizationIds = organizationIds;
            this.EventType = eventType;
            this.StatusCodes = statusCodes;
            this.Offset = offset;
            this.Limit = limit;
        }

        [DataMember(IsRequired = true)]
        public DateTime From { get; }

        [DataMember(IsRequired = true)]
        public DateTime To { get; }

        [DataMember(IsRequired = false)]
        public Guid[]? OrganizationIds { get; }

        [DataMember(IsRequired = false)]
        public WebHookEventType? EventType { get; }
        
        [DataMember(IsRequired = false)]
        public int[]? StatusCodes { get; }

        [DataMember(IsRequired = false)]
        public int? Offset { get; }

        [DataMember(IsRequired = false)]
        public int? Limit { get; }
    }
}
