/*
 * Returns the details of a single order together with the caller's correlation id. The constructor
 * throws ArgumentNullException on a null OrderInfo, so a constructed response always carries an
 * order.
 */
using galveRio.PublicApi.Contracts.Common;
using galveRio.PublicApi.Contracts.Deliveries.Response.Order;
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response
{
    [DataContract]
    public class OrderResponse : IWithCorrelationId
    {
        public OrderResponse(Guid correlationId, OrderInfo orderInfo)
        {
            CorrelationId = correlationId;
            OrderInfo = orderInfo ?? throw new ArgumentNullException(nameof(orderInfo));
        }

        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; }

        [DataMember(IsRequired = true)]
        public OrderInfo OrderInfo { get; }
    }
}
