/*
 * Request to cancel the delivery of an order, identified by order id, with an optional free-text
 * reason that is omitted from the serialized form when null.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.EmployeesService.Contracts.FrontPlugin.OneSync
{
    [DataContract]
    public class CancelDeliveryRequest
    {
        public CancelDeliveryRequest(Guid orderId, string? reason = null)
        {
            OrderId = orderId;
            Reason = reason;
        }

        [DataMember(IsRequired = true)]
        public Guid OrderId { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string? Reason { get; }
    }
}
