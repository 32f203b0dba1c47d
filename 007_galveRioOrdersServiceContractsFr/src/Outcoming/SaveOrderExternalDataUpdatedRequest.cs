/*
 * Reports new or changed external data of one order as an array of Order.ExternalData entries.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming
{
    [DataContract]
    public class SaveOrderExternalDataUpdatedRequest
    {
        public SaveOrderExternalDataUpdatedRequest(
            Guid orderId,
            Order.ExternalData[] externalData)
        {
            OrderId = orderId;
            // A null array is rejected with ArgumentNullException. An empty array passes, and the
            // entries themselves are not checked.
            ExternalData = externalData ?? throw new ArgumentNullException(nameof(externalData));
        }

        [DataMember(IsRequired = true)]
        public Guid OrderId { get; }

        [DataMember(IsRequired = true)]
        public Order.ExternalData[] ExternalData { get; }
    }
}
