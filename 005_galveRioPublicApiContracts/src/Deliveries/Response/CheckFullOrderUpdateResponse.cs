/*
 * Returns the outcome of a full order update check: the caller's correlation id and an
 * UpdateOrderInfo, which the constructor stores without a null check.
 */
using galveRio.PublicApi.Contracts.Common;
using galveRio.PublicApi.Contracts.Deliveries.Response.Order;
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response
{
    [DataContract]
    public class CheckFullOrderUpdateResponse : IWithCorrelationId
    {
        public CheckFullOrderUpdateResponse(Guid correlationId, UpdateOrderInfo updateOrderInfo)
        {
            CorrelationId = correlationId;
            UpdateOrderInfo = updateOrderInfo;
        }

        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; }

        /// <summary>
        /// Both members are marked required, but only CorrelationId, being a value type, can never
        /// be null.
        /// </summary>
        [DataMember(IsRequired = true)]
        public UpdateOrderInfo UpdateOrderInfo { get; }
    }
}
