/*
 * Adds payments to a specific order. Organization id and payments go to
 * AddOrderPaymentsBaseRequest, which rejects null payments, and this class adds the order id and
 * optional tips.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;
using galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

namespace galveRio.PublicApi.Contracts.Orders.Common
{
    [DataContract]
    public class AddOrderPaymentsRequest : AddOrderPaymentsBaseRequest
    {
        public AddOrderPaymentsRequest(Guid organizationId, Guid orderId, Payment[] payments, TipsPayment[] tips)
            : base(organizationId, payments)
        {
            OrderId = orderId;
            // Tips may be null; no check is made.
            Tips = tips;
        }
        
        [DataMember(IsRequired = true)]
        public Guid OrderId { get; }
        
        [DataMember(IsRequired = false)]
        public TipsPayment[] Tips { get; }
    }
}
