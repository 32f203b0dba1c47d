/*
 * Groups orders under the organization they belong to; construction requires a non-null array, and
 * an empty array is accepted.
 */
using galveRio.PublicApi.Contracts.Deliveries.Response.Order;
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response
{
    [DataContract]
    public class OrdersByOrganization
    {
        public OrdersByOrganization(Guid organizationId, OrderInfo[] orders)
        {
            OrganizationId = organizationId;
            Orders = orders ?? throw new ArgumentNullException(nameof(orders));
        }

        /// <summary>
        /// Both members have public setters, so the non-null check on Orders applies only at
        /// construction.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; set; }

        [DataMember(IsRequired = true)]
        public OrderInfo[] Orders { get; set; }
    }
}
