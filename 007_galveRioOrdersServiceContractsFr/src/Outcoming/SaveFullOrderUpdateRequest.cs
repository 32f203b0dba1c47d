/*
 * Pairs an update id with an order update and an error description. Only the id is a required
 * member, and the constructor accepts null for both of the others.
 */
using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Outcoming.Errors;

namespace galveRio.OrdersService.Contracts.Front.Outcoming
{
    [DataContract]
    public class SaveFullOrderUpdateRequest
    {
        public SaveFullOrderUpdateRequest(
            Guid updateId,
            UpdateOrderRequest orderUpdate,
            FullOrderUpdateError errorInfo)
        {
            UpdateId = updateId;
            OrderUpdate = orderUpdate;
            ErrorInfo = errorInfo;
        }

        [DataMember(IsRequired = true)]
        public Guid UpdateId { get; }

        /// <summary>
        /// May be null, and IsRequired false lets the member be missing from the serialized form;
        /// the same holds for ErrorInfo.
        /// </summary>
        [DataMember(IsRequired = false)]
        public UpdateOrderRequest OrderUpdate { get; }

        [DataMember(IsRequired = false)]
        public FullOrderUpdateError ErrorInfo { get; }
    }
}
