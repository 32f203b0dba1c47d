/*
 * Reply to an order types request, echoing the correlation id and holding the order types wrapped
 * in RmsItemsResponseWrapper entries.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.OrderTypes
{
    [DataContract]
    public class OrderTypesResponse : IWithCorrelationId
    {
        public OrderTypesResponse(Guid correlationId, RmsItemsResponseWrapper<OrderType>[] orderTypes)
        {
            OrderTypes = orderTypes ?? throw new ArgumentNullException(nameof(orderTypes));
            CorrelationId = correlationId;
        }

        /// <summary>
        /// Both properties are settable after construction, and the null check on OrderTypes
        /// applies only to the constructor argument.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; set; }
        
        [DataMember(IsRequired = true)]
        public RmsItemsResponseWrapper<OrderType>[] OrderTypes { get; set; }
    }
}
