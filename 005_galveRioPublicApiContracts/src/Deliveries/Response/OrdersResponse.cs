/*
 * Returns a flat list of orders with the caller's correlation id. A null array is rejected, while
 * an empty array is accepted.
 */
using galveRio.PublicApi.Contracts.Common;
using galveRio.PublicApi.Contracts.Deliveries.Response.Order;
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response
{
    [DataContract]
    public class OrdersResponse : IWithCorrelationId
    {
        public OrdersResponse(Guid correlationId, OrderInfo[] orders)
        {
            CorrelationId = correlationId;
            Orders = orders ?? throw new ArgumentNullException(nameof(orders));
        }

        /// <summary>
        /// The setters are private, so code outside the class cannot change these values after
        /// construction.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; private set; }

        [DataMember(IsRequired = true)]
        public OrderInfo[] Orders { get; private set; }
    }
}
