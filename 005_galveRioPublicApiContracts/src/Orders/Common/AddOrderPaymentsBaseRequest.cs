/*
 * Base request for adding payments under one organization. The payments array is required and
 * null-checked, and AddOrderPaymentsRequest extends it with an order id and tips.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;
using galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

namespace galveRio.PublicApi.Contracts.Orders.Common
{
    [DataContract]
    public class AddOrderPaymentsBaseRequest : IByOrganization
    {
        public AddOrderPaymentsBaseRequest(Guid organizationId, Payment[] payments)
        {
            OrganizationId = organizationId;
            // An empty payments array is accepted; only null throws.
            Payments = payments ?? throw new ArgumentNullException(nameof(payments));
        }

        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; }

        [DataMember(IsRequired = true)]
        public Payment[] Payments { get; }
    }
}
